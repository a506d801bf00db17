/*
 * Counts balls that reach the wicket trigger and destroys each one. Below wktsinhand it shows the
 * out screen and freezes time until resumeaftrout resumes play. Reaching wktsinhand shows game
 * over, the losing animation and an ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class wicketstrigger : MonoBehaviour {

    public AudioSource howzat;
    public AudioSource lost;
    public Text score;
    public Text Out;
    public Text gameover;
    public Image reset;
    public Image restart;
    public Image pausebck;
    public Image celebratbwlr;
    public int wktsinhand;
    public Animator animator;
    public GameObject losebatsman;
    public GameObject wicketbowled;

    public Animator wicketanimator;
    public AudioSource bowled;
    public Image wicket;

    /// <summary>
    /// Wickets lost so far; because it is public, its starting value can come from the inspector.
    /// </summary>
    public int value;
    int a;

    void OnTriggerEnter(Collider other )
    {
        if(other.tag=="bal")
        {
            value++;
            score.text = value.ToString();
            Destroy(other.gameObject);
            


            // With wktsinhand 3, the first two balls show the out screen and the third ends the
            // game.
            if(value>=wktsinhand)
            {
                Time.timeScale = 0;
                gameover.gameObject.SetActive(true);
                lost.Play();
                restart.gameObject.SetActive(true);
                Out.gameObject.SetActive(false);
                pausebck.gameObject.SetActive(true);
                losebatsman.SetActive(true);

                animator.SetBool("lose", true);

                wicket.gameObject.SetActive(false);
                AdsManager.ShowAd();
            }

            else
            {

                Out.gameObject.SetActive(true);
                reset.gameObject.SetActive(true);
                bowled.Play();
                howzat.Play();
                celebratbwlr.gameObject.SetActive(true);


                wicketbowled.SetActive(true);
                wicketanimator.SetTrigger("bowled2");
                wicket.gameObject.SetActive(false);
                // Stays frozen until resume starts the real-time countdown that restores
                // timeScale.
                Time.timeScale = 0;
            }
            
        }


        
    }
}
