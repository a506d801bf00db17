/*
 * Scores each ball hit by a random amount. Once the score reaches targert, it raises saved level
 * progress, freezes time, and shows the win screen, celebration and an ad.
 */
using UnityEngine;
using UnityEngine.UI;

public class destroyball : MonoBehaviour {

    public AudioSource cheer;

    public Text score;
    public int targert;
    public Text youwin;
    /// <summary>
    /// Static, so the score is shared by every instance and survives scene reloads;
    /// resumeaftrout.levelstart resets it to 0.
    /// </summary>
    public static int value;

    public Image next;
    public Image pausebck;

    public Animator animator;
    public GameObject winbatsman;
    public GameObject fireworks;
    public AudioSource fire;
   

    void OnCollisionEnter(Collision other)
    {
       
        if(other.collider.tag=="bal")
        {
            // Adds 2 to 5 points per ball, because the upper bound is excluded.
            value += UnityEngine.Random.Range(2, 6);
            score.text = value.ToString();
        }

        // Checked on every collision, not only ball hits; for example, target 20 and score 18 plus
        // a roll of 3 make 21 and win.
        if (value >= targert)
        {
            // Raises the highest unlocked level to the next scene index; a replayed level lowers nothing.
            if (PlayerPrefs.GetInt("levelLock") < Application.loadedLevel + 1)
                PlayerPrefs.SetInt("levelLock", Application.loadedLevel + 1);
            Time.timeScale = 0;
            youwin.gameObject.SetActive(true);
            winbatsman.SetActive(true);
            animator.SetBool("WIN", true);
            fireworks.SetActive(true);
            animator.SetBool("fireworks", true);
            cheer.Play();
            fire.Play();
            next.gameObject.SetActive(true);

            pausebck.gameObject.SetActive(true);
            AdsManager.ShowAd();
        }
        
    }


}
