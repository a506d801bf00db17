/*
 * Handles the out, pause and restart flow, plus level start and match setup. After an out or a
 * pause, timescal counts 3-2-1 in real time and then restores timeScale. pause stops that
 * countdown so it cannot unpause the game early. levelstart unfreezes play and clears the static
 * scores of destroyball and finalwin.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
public class resumeaftrout : MonoBehaviour {

    public Text Out;
    public Text countdown;
    public Text gameover;
    public Image reset;
    public Image pausebck;
    public Image celebratbwlr;
    public Animator animator;
    public GameObject losebatsman;
    public GameObject pausepanel;
    public GameObject wicketbowled;
    public GameObject startpanel;
    public GameObject wicket;
    public AudioSource cheer;

    public Text opponent;
    public string[] country;
    string temp;
   
    public void resume()
    {
        reset.gameObject.SetActive(false);
        Out.gameObject.SetActive(false);
        wicket.gameObject.SetActive(true);
        gameover.gameObject.SetActive(false);
        pausebck.gameObject.SetActive(false);
        celebratbwlr.gameObject.SetActive(false);
       
        wicketbowled.SetActive(false);
        
        countdown.gameObject.SetActive(true);

        // Started by name so that pause can stop it with StopCoroutine(string).
        StartCoroutine("timescal");
    }

    public void restartfunc()
    {
        Application.LoadLevel(Application.loadedLevel);
        // timeScale is global and survives the scene reload, so it is reset here.
        Time.timeScale = 1;
        Out.gameObject.SetActive(false);
        gameover.gameObject.SetActive(false);
        pausebck.gameObject.SetActive(false);
    }

    public IEnumerator timescal()
    {
      
        countdown.text = "3";
        // Realtime waits are used because scaled waits would never finish while timeScale is 0.
        yield return new WaitForSecondsRealtime(1f);
        countdown.text = "2";
        yield return new WaitForSecondsRealtime(1f);
        countdown.text = "1";
        yield return new WaitForSecondsRealtime(1f);
        countdown.gameObject.SetActive(false);
        Time.timeScale = 1;
    }
    public void pause()
    {
       
        pausepanel.SetActive(true);
        Time.timeScale = 0;
        StopCoroutine("timescal");
        wicket.gameObject.SetActive(false);
        
    }

    public void resumeforpause()
    {
        pausepanel.SetActive(false);
        countdown.gameObject.SetActive(true);
        StartCoroutine("timescal");
        wicket.gameObject.SetActive(true);
    }

    public void loadscene()
    {
        Application.LoadLevel("main menu");
    }

    public void levelstart()
    {
        Time.timeScale = 1;
        destroyball.value = 0;
        finalwin.value = 0;

        startpanel.gameObject.SetActive(false);
        cheer.Play();
    }

    public void select2(int x)
    {
        int index = PlayerPrefs.GetInt("MyTeam");

        // The string starts with the own team. Up to country.Length random picks then look for a
        // different opponent, and if every pick equals index, the string holds only the own team.
        temp = country[index];

        for (int i = 0; i < country.Length; i++)
        {
            int b = UnityEngine.Random.Range(0, country.Length);
            if (b != index)
            {
                temp = temp + " VS " + country[b];
                break;
            }
        }

        PlayerPrefs.SetString("teams", temp);
        // Loads the scene by build index x after the teams string is saved.
        Application.LoadLevel(x);

    }


}
