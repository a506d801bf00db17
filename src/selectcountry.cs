/*
 * Handles country selection: stores the chosen index as MyTeam, saves a "team VS random opponent"
 * string and switches to the level selection panels.
 */
using UnityEngine;
using UnityEngine.UI;
public class selectcountry : MonoBehaviour {

    public GameObject selectionpanel;
    public GameObject selectlevelpanel;
    public GameObject scroll;

    public Text opponent;
    public string[] country;
    string temp;

    public AudioSource menumusic;

    public void select(int index)
    {
        menumusic.Play();
        temp = country[index];
        PlayerPrefs.SetInt("MyTeam", index);
        // Makes up to country.Length tries; with two countries, each try has a 1 in 2 chance of
        // picking the other one.
        for(int i =0;i<country.Length;i++)
        {
            int b = UnityEngine.Random.Range(0, country.Length);
            if(b!=index)
            {
                temp = temp + " VS "+ country[b];
                break;
            }
        }
        PlayerPrefs.SetString("teams", temp);
        Debug.Log("select1");
        selectlevelpanel.gameObject.SetActive(true);
        scroll.gameObject.SetActive(true);
        selectionpanel.gameObject.SetActive(false);
    }

    public void back_country()
    {
        
    }
}
