/*
 * Each of the left, middle and right buttons has a down and an up handler. Pressing a button moves
 * the bat to that button's position and shows it. Releasing the button hides the bat again, so the
 * bat is visible only while a button is held.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class padle : MonoBehaviour {

    public GameObject leftbtn;
    public GameObject rightbtn;
    public GameObject midbtn;
    public Transform mainbat;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void onbtndownleft()
    {
        mainbat.position = leftbtn.transform.position;
        mainbat.gameObject.SetActive(true);
    }

    public void onbtnupleft()
    {
        mainbat.position = leftbtn.transform.position;
        mainbat.gameObject.SetActive(false);
    }

    public void onbtndownmid()
    {
      
        mainbat.position = midbtn.transform.position;
        
        mainbat.gameObject.SetActive(true);
    }

    public void onbnupmid()
    {
        mainbat.position = midbtn.transform.position;
        
        mainbat.gameObject.SetActive(false);
    }

    public void onbtndownright()
    {
        mainbat.position = rightbtn.transform.position;
        
       
        
        mainbat.gameObject.SetActive(true);
    }

    public void onbtnupright()
    {
        mainbat.position = rightbtn.transform.position;
        mainbat.gameObject.SetActive(false);
    }
}
