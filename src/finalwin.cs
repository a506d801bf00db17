/*
 * Final-level scorer that adds the same random 2 to 5 points per ball. On reaching targert it
 * stores levelLock and shows the final victory screen with music.
 */
using UnityEngine;
using UnityEngine.UI;


public class finalwin : MonoBehaviour {

    public AudioSource cheer;

    public Text score;
    public int targert;
    public static int value;

    public AudioSource music;
    public AudioSource fire;

    public Image finalvictory;
   

    void OnCollisionEnter(Collision other)
    {
       

        if(other.collider.tag=="bal")
        {
            value += Random.Range(2, 6);
            score.text = value.ToString();
        }

        if (value >= targert)
        {
            // Writes levelLock without comparing it to the saved value, so a higher stored level
            // is overwritten.
            PlayerPrefs.SetInt("levelLock", Application.loadedLevel + 1);
            Time.timeScale = 0;
         
            music.Play();
            cheer.Play();
            fire.Play();
            finalvictory.gameObject.SetActive(true);
        }
        
    }


}
