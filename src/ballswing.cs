/*
 * Runs a timed bowling loop with fixed inspector speeds and swing indicators. Every 1.3 seconds
 * instantball picks left, right or middle, shows that bowler animation and schedules a spawn 1.3
 * seconds later. swing raises isLeft and isRight every 4 seconds, letting a left or right delivery
 * light its side's swing indicator, while a middle delivery clears both flags and hides the
 * indicators. Each spawned ball lowers counter, and when counter equals noofballs the game pauses,
 * shows the lose screen and requests an ad through AdsManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ballswing : MonoBehaviour {

    public Text ballcount;
     public AudioSource balvc,lost;

    public GameObject bal;
    bool isactive;
    int value;
    public GameObject swingobjl, swingobjr;
    public GameObject animbwlrit, animbwlmid, animbwllft, animbwlidle;
    public GameObject swngrimage, swnglimage;
    public Text gameover;
    public Image restart, pausebck;

    public int counter;
    public int noofballs;

    public int speedl1, speedl2, speedr1, speedr2, speedm1;

    public Animator animator;
    public GameObject losebatsman;
    public Image wicket;

    /// <summary>
    /// swing raises both flags together and a middle delivery clears both together. Each flag gates
    /// one side's indicator.
    /// </summary>
    bool isRight, isLeft;

    void Start ()
    {
        // Invoke and InvokeRepeating use scaled time, so nothing scheduled below fires until
        // Time.timeScale is raised above zero.
        Time.timeScale = 0;
        ballcount.text = counter.ToString();
        // The first delivery comes after 3 seconds, then one every 1.3 seconds, matching the 1.3
        // second spawn delay.
        InvokeRepeating("instantball", 3f, 1.3f);
        Invoke("enableSwing", 1f);
        InvokeRepeating("randvoice", 5, 6);
    }

    void enableSwing()
    {
        InvokeRepeating("swing", 1, 4);
    }

    public void swing()
    {
        // value is 0, 1 or 2 because the int overload excludes the upper bound. Every branch sets
        // both flags to true.
        value = Random.Range(0, 3);
        switch(value)
        {
            case 0:
                isRight = true;
                isLeft = true;
                break;
            case 1:
                isRight = true;
                isLeft = true;
                break;
            case 2:
                isRight = true;
                isLeft = true;
                break;
        }
    }

    public void instantball()
    {
        value = Random.Range(0, 3);
        switch (value)
        {
            case 0:
                {
                    // The value check always holds here, so the indicator depends on isLeft alone.
                    // When isLeft is false, the indicators keep their earlier state.
                    if (isLeft && value == 0)
                    {
                        swnglimage.SetActive(true); swngrimage.SetActive(false);
                        swingobjl.SetActive(true); swingobjr.SetActive(false);
                    }
                    animbwllft.gameObject.SetActive(true);
                    animbwlmid.gameObject.SetActive(false);
                    animbwlrit.gameObject.SetActive(false); animbwlidle.gameObject.SetActive(false);
                    Invoke("delayl", 1.3f);
                     break;
                }
            case 1:
                {
                    // This is the same gate for the right side, driven by isRight.
                    if (isRight && value == 1)
                    {
                        swnglimage.SetActive(false); swngrimage.SetActive(true);
                        swingobjl.SetActive(false); swingobjr.SetActive(true);
                    }
                    animbwllft.gameObject.SetActive(false);
                    animbwlmid.gameObject.SetActive(false);
                    animbwlrit.gameObject.SetActive(true); animbwlidle.gameObject.SetActive(false);
                    Invoke("delayr", 1.3f);
                     break;
                }
            case 2:
                {
                    // Clearing the flags stops later side deliveries from showing an indicator
                    // until swing runs again.
                    isLeft = false;
                    isRight = false;
                    animbwllft.gameObject.SetActive(false);
                    animbwlmid.gameObject.SetActive(true);
                    animbwlrit.gameObject.SetActive(false); animbwlidle.gameObject.SetActive(false);
                    Invoke("delaym", 1.3f);
                    swnglimage.SetActive(false);
                    swngrimage.SetActive(false);
                    swingobjr.SetActive(false); swingobjl.SetActive(false);
                    break;
                }
        }

    }

    public void delayl()
    {
        GameObject bal1 = Instantiate(bal, new Vector3(-12.2f, 0, 0), Quaternion.identity) as GameObject;
        // The inspector speeds are scaled by fixedDeltaTime while z stays 10. For example, speedl1
        // 1300 and speedl2 303 at 0.02 give (26, 6.06, 10).
        bal1.GetComponent<Rigidbody>().velocity = new Vector3(speedl1 * Time.fixedDeltaTime, speedl2 * Time.fixedDeltaTime, 10);
        counter--;
        ballcount.text = counter.ToString();
        // This is an equality test, so the game ends exactly when counter drops to noofballs.
        if (counter == noofballs)
        {

            Time.timeScale = 0;
            gameover.gameObject.SetActive(true);
            lost.Play();
            restart.gameObject.SetActive(true);
            pausebck.gameObject.SetActive(true);
            losebatsman.SetActive(true);
            wicket.gameObject.SetActive(false);
            animator.SetBool("lose", true);
			AdsManager.ShowAd ();
        }
    }
    public void delayr()
    {
        GameObject bal1 = Instantiate(bal, new Vector3(-12.2f, 0, 0), Quaternion.identity) as GameObject;
        bal1.GetComponent<Rigidbody>().velocity = new Vector3(speedr1 * Time.fixedDeltaTime, speedr2 * Time.fixedDeltaTime, 10);
        counter--;
        ballcount.text = counter.ToString();
        if (counter == noofballs)
        {
            Time.timeScale = 0;
            gameover.gameObject.SetActive(true);
            lost.Play();
            restart.gameObject.SetActive(true);
            pausebck.gameObject.SetActive(true);
            losebatsman.SetActive(true);
            wicket.gameObject.SetActive(false);
            animator.SetBool("lose", true);
			AdsManager.ShowAd ();
        }
    }

    public void delaym()
    {
        GameObject bal1 = Instantiate(bal, new Vector3(-12.2f, 0, 0), Quaternion.identity) as GameObject;
        // A middle delivery has no vertical speed.
        bal1.GetComponent<Rigidbody>().velocity = new Vector3(speedm1 * Time.fixedDeltaTime, 0 * Time.fixedDeltaTime, 10);
        counter--;
        ballcount.text = counter.ToString();
        if (counter == noofballs)
        {
            Time.timeScale = 0;
            gameover.gameObject.SetActive(true);
            lost.Play();
            restart.gameObject.SetActive(true);
            pausebck.gameObject.SetActive(true);
            losebatsman.SetActive(true);
            wicket.gameObject.SetActive(false);
            animator.SetBool("lose", true);
			AdsManager.ShowAd ();
        }
    }

    public void randvoice()
    {
        // All three branches play the same balvc clip, so every call plays it: first after 5
        // seconds, then every 6.
        value = Random.Range(0, 3);
        switch(value)
        {
            case 0:
                {
                    balvc.Play();
                    break;
                }
            case 1:
                {
                    balvc.Play();
                    break;
                }
            case 2:
                {
                    balvc.Play();
                    break;
                }
        }
    }

}
