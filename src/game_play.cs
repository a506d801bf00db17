/*
 * Play button handler that swaps the play panel for the country selection panels and calls
 * AdsManager.ShowAd.
 */
using UnityEngine;

public class game_play : MonoBehaviour {
    public GameObject playpanel;
    public GameObject selectionpanel;
    public GameObject countries;

    public AudioSource menumusic;
	
    public void playit()
    {
        selectionpanel.gameObject.SetActive(true);
        countries.gameObject.SetActive(true);
        playpanel.gameObject.SetActive(false);
        AdsManager.ShowAd();
    }
}
