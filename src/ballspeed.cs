/*
 * Runs a timed bowling loop that picks a new random ball speed for each spawned ball. Every 1.3
 * seconds instantball picks left, right or middle, shows that bowler animation and schedules the
 * matching spawn 1.3 seconds later. swing periodically sets isLeft and isRight so a left or right
 * delivery can display its swing indicator, and a middle delivery clears both flags and hides the
 * indicators. Each spawn calls randspeed before applying velocity, lowers counter, and ends the
 * game with an ad once counter reaches noofballs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ballspeed : MonoBehaviour {

    public Text ballcount;
    public AudioSource balvc, lost;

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
    /// the swing indicator for its own side only.
    /// </summary>
    bool isRight, isLeft;

    void Start()
    {
        // The scheduled calls use scaled time, so they stay idle until Time.timeScale is raised
        // above zero.
        Time.timeScale = 0;
        ballcount.text = counter.ToString();
        InvokeRepeating("instantball", 3f, 1.3f);
        Invoke("enableSwing", 1f);
        InvokeRepeating("randvoice", 5, 6);

    }

    void enableSwing()
    {
        // The first call comes 1 second after enableSwing, then every 4 seconds. Every branch of
        // swing sets both flags to true.
        InvokeRepeating("swing", 1, 4);
    }

    public void swing()
    {
        value = Random.Range(0, 3);
        switch (value)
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
                    // The value check always holds inside this case, so the indicator depends on
                    // isLeft alone. When isLeft is false, the indicators keep their previous
                    // state.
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
                    // With the flags cleared, later left or right deliveries show no swing
                    // indicator until swing runs again.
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
        // randspeed is called before the velocity is built, so this ball uses freshly picked
        // speeds. It also overwrites value, which instantball has already used.
        randspeed();
        // With a fixedDeltaTime of 0.02, the middle tier's (1600, 373) becomes a velocity of (32,
        // 7.46, 10).
        bal1.GetComponent<Rigidbody>().velocity = new Vector3(speedl1 * Time.fixedDeltaTime, speedl2 * Time.fixedDeltaTime, 10);
        counter--;
        ballcount.text = counter.ToString();
        // This is an equality test, so the game ends exactly when counter reaches noofballs.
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
        randspeed();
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
        randspeed();
        // A middle delivery takes only the horizontal speed from randspeed.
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
        // Every branch plays the same balvc clip, first after 5 seconds and then every 6.
        value = Random.Range(0, 3);
        switch (value)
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

    public void randspeed()
    {
        // Picks one of three speed tiers with equal chance. In each tier the vertical figure is
        // about 0.233 of the horizontal (303/1300, 373/1600, 466/2000), so only the speed changes,
        // not the angle. Right deliveries use the negative vertical and middle ones use none.
        value = Random.Range(0, 3);
        switch (value)
        {
            case 0:
                {
                    speedl1 = 1300;
                    speedl2 = 303;
                    speedr1 = 1300;
                    speedr2 = -303;
                    speedm1 = 1300;
                    break;
                }
            case 1:
                {
                    speedl1 = 1600;
                    speedl2 = 373;
                    speedr1 = 1600;
                    speedr2 = -373;
                    speedm1 = 1600;
                    break;
                }
            case 2:
                {
                    speedl1 = 2000;
                    speedl2 = 466;
                    speedr1 = 2000;
                    speedr2 = -466;
                    speedm1 = 2000;
                    break;
                }
        }
    }
}
