/*
 * Runs a timed bowling sequence. A repeating timer picks a left, right or middle delivery and
 * plays the matching bowler animation, then spawns a ball 1.3 s later with a lane-specific
 * velocity. Each spawn lowers counter and lights one of three thumb hints. When counter reaches
 * noofballs, time freezes and the losing screen and an ad are shown. Separate timers arm a swing
 * cue, which only middle deliveries can show, and play the bowler voice.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class balltutorial : MonoBehaviour
{

    public Text ballcount;
    public AudioSource balvc;
    public AudioSource lost;
    public GameObject bal;
    bool isactive;


    /// <summary>
    /// Scratch value for the random picks in swing, instantball, randvoice and tutorial. Each of
    /// them overwrites it, so it carries nothing between calls.
    /// </summary>
    int value;
    public GameObject swingobjl;
    public GameObject swingobjr;
    public GameObject animbwlrit;
    public GameObject animbwlmid;
    public GameObject animbwllft;
    public GameObject animbwlidle;
    public GameObject swngrimage;
    public GameObject swnglimage;
    public Text gameover;
    public Image restart;
    public Image pausebck;
    public int counter;
    /// <summary>
    /// The game ends when counter, decremented once per spawned ball, comes down to this value; for
    /// example, counter 12 and noofballs 0 end after the twelfth ball.
    /// </summary>
    public int noofballs;

    public int speedl1;
    public int speedl2;

    public int speedr1;
    public int speedr2;

    public int speedm1;

    public Animator animator;
    public GameObject losebatsman;
    public Image wicket;

    public Image thumb1;
    public Image thumb2;
    public Image thumb3;


    /// <summary>
    /// swing sets this true and left or right deliveries set it false, so a middle delivery can
    /// show a swing cue only if swing ran since the last side delivery.
    /// </summary>
    bool isStright;


    // Use this for initialization
    void Start()
    {
        // Invoke timers run on scaled time, so the schedules below stay paused until another
        // script, such as resumeaftrout.levelstart, sets timeScale back to 1.
        Time.timeScale = 0;
        ballcount.text = counter.ToString();
        // Deliveries start 3 s in and repeat every 1.3 s, and each spawns its ball 1.3 s after its
        // animation starts, so the first ball appears at 4.3 s.
        InvokeRepeating("instantball", 3f, 1.3f);
        Invoke("enableSwing", 1f);
        InvokeRepeating("randvoice", 5f, 6f);

    }


    void enableSwing()
    {
        // Scheduled 1 s after Start, so swing first runs at 2 s and then every 4 s.
        InvokeRepeating("swing", 1f, 4f);
    }


    public void swing()
    {
        // Every outcome arms isStright; the next middle delivery consumes it.
        value = UnityEngine.Random.Range(0, 3);

        switch (value)
        {

            case 0:
                isStright = true;
                break;

            case 1:
                isStright = true;
                break;

            case 2:
                isStright = true;
                break;
        }

    }

    public void instantball()
    {
        // 0 picks the left bowler animation, 1 the right and 2 the middle; the two side deliveries
        // also hide both swing images and both swing objects.
        value = UnityEngine.Random.Range(0, 3);

        switch (value)
        {

            case 0:
                isStright = false;
                animbwllft.gameObject.SetActive(true);
                animbwlmid.gameObject.SetActive(false);
                animbwlrit.gameObject.SetActive(false);
                animbwlidle.gameObject.SetActive(false);
                Invoke("delayl", 1.3f);
                swnglimage.SetActive(false);
                swngrimage.SetActive(false);
                swingobjr.SetActive(false);
                swingobjl.SetActive(false);


                break;

            case 1:
                isStright = false;
                animbwllft.gameObject.SetActive(false);
                animbwlmid.gameObject.SetActive(false);
                animbwlrit.gameObject.SetActive(true);
                animbwlidle.gameObject.SetActive(false);
                Invoke("delayr", 1.3f);
                swnglimage.SetActive(false);
                swngrimage.SetActive(false);
                swingobjr.SetActive(false);
                swingobjl.SetActive(false);
                break;
            case 2:

                // x is 0, 1 or 2: 0 shows the left swing cue, 1 shows the right one, and 2 changes
                // nothing, leaving the cue state as the previous delivery left it.
                if (isStright)
                {
                    int x = UnityEngine.Random.Range(0, 3);

                    if (x == 0)
                    {
                        swnglimage.SetActive(true);
                        swngrimage.SetActive(false);
                        swingobjl.SetActive(true);
                        swingobjr.SetActive(false);

                    }
                    else if (x == 1)
                    {
                        swnglimage.SetActive(false);
                        swngrimage.SetActive(true);
                        swingobjr.SetActive(true);
                        swingobjl.SetActive(false);
                    }
                }


                animbwllft.gameObject.SetActive(false);
                animbwlmid.gameObject.SetActive(true);
                animbwlrit.gameObject.SetActive(false);
                animbwlidle.gameObject.SetActive(false);
                Invoke("delaym", 1.3f);
                break;

        }

    }

    public void delayl()
    {
        // Every lane spawns at the same point and differs only by velocity. With a 0.02 s fixed
        // step, speedl1 = 100 gives an x speed of 2, while z is 10.
        GameObject ball = Instantiate(bal, new Vector3(-12.2f, 0, 0), Quaternion.identity) as GameObject;
        ball.GetComponent<Rigidbody>().velocity = new Vector3(speedl1 * Time.fixedDeltaTime, speedl2 * Time.fixedDeltaTime, 10);
        thumb1.gameObject.SetActive(true);
        thumb2.gameObject.SetActive(false);
        thumb3.gameObject.SetActive(false);

        counter--;
        ballcount.text = counter.ToString();
        // Equality ends the game, so counter must land exactly on noofballs; timeScale 0 then also
        // stops further deliveries.
        if(counter==noofballs)
        {
            Time.timeScale = 0;
            gameover.gameObject.SetActive(true);
            lost.Play();
            restart.gameObject.SetActive(true);
            pausebck.gameObject.SetActive(true);
            losebatsman.SetActive(true);
            wicket.gameObject.SetActive(false);
            animator.SetBool("lose", true);
            AdsManager.ShowAd();
        }
    }

    public void delayr()
    {
        GameObject ball = Instantiate(bal, new Vector3(-12.2f, 0, 0), Quaternion.identity) as GameObject;
        ball.GetComponent<Rigidbody>().velocity = new Vector3(speedr1 * Time.fixedDeltaTime, speedr2 * Time.fixedDeltaTime, 10);
        thumb1.gameObject.SetActive(false);
        thumb2.gameObject.SetActive(false);
        thumb3.gameObject.SetActive(true);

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
            AdsManager.ShowAd();
        }
    }



    public void delaym()
    {
        GameObject ball = Instantiate(bal, new Vector3(-12.2f, 0, 0), Quaternion.identity) as GameObject;
        // Middle lane: the y speed is zero, only speedm1 sets x, and thumb2 is lit.
        ball.GetComponent<Rigidbody>().velocity = new Vector3(speedm1 * Time.fixedDeltaTime, 0 * Time.fixedDeltaTime, 10);
        thumb1.gameObject.SetActive(false);
        thumb2.gameObject.SetActive(true);
        thumb3.gameObject.SetActive(false);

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
            AdsManager.ShowAd();
        }
    }

    public void randvoice()
    {
        // Every outcome plays the same clip, so the voice sounds on each 6 s tick from 5 s onward.
        value = UnityEngine.Random.Range(0, 3);

        switch (value)
        {

            case 0:
                balvc.Play();
                break;

            case 1:
                balvc.Play();
                break;

            case 2:
                balvc.Play();
                break;

        }

    }

    /// <summary>
    /// Shows exactly one of the three thumb hints at random; no method in this class calls it.
    /// </summary>
    public void tutorial()
    {
        value = UnityEngine.Random.Range(0, 3);

        switch (value)
        {

            case 0:
                thumb1.gameObject.SetActive(true);
                thumb2.gameObject.SetActive(false);
                thumb3.gameObject.SetActive(false);

                break;

            case 1:
                thumb1.gameObject.SetActive(false);
                thumb2.gameObject.SetActive(true);
                thumb3.gameObject.SetActive(false);
                break;

            case 2:
                thumb1.gameObject.SetActive(false);
                thumb2.gameObject.SetActive(false);
                thumb3.gameObject.SetActive(true);
                break;

        }
    }
}
