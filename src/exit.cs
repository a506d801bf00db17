/*
 * Button handlers that log, then either quit the application or open the store rating page.
 */
using UnityEngine;

public class exit : MonoBehaviour {

    public void quit()
    {
        Debug.Log("application quitted");
        Application.Quit();
    }
    public void rate()
    {
        Debug.Log("rate it");
        Application.OpenURL("market://details?id=com.obnofen.cricketworldstickman");

    }
}
