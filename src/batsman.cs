/*
 * Toggles the padal object and the too-early and too-late labels. The early label has a matching
 * hide method, while the late label is only ever shown here.
 */
using UnityEngine;
using UnityEngine.UI;

public class batsman : MonoBehaviour {

    public GameObject padal;
    public Text playedlate;
    public Text playedtooearly;
	
    public void padalOn()
    {
        padal.SetActive(true);
    }

    public void padalOff()
    {
        padal.SetActive(false);
    }

    public void tooearly()
    {
        playedtooearly.gameObject.SetActive(true);

    }

    public void tooearlyend()
    {
        playedtooearly.gameObject.SetActive(false);

    }
    public void toolate()
    {
        playedlate.gameObject.SetActive(true);
    }
}
