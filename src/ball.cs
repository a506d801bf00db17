/*
 * Runs a bowling loop that every 1.3 seconds picks a left, right or middle delivery, shows the
 * matching bowler animation and, 1.3 seconds later, spawns a ball with a set velocity. Each
 * spawned ball lowers counter and updates ballcount. When counter reaches noofballs the game
 * freezes, shows the lose screen and asks AdsManager for an ad. A repeating swing call raises
 * isStright, which lets a middle delivery show a left or right swing indicator, while left and
 * right deliveries clear it. The shared value field holds the latest random pick for instantball,
 * swing and randvoice.
 */
using UnityEngine;
using UnityEngine.UI;

public class ball : MonoBehaviour {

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
    public Image wicket, thumb;
    bool isStright = false;

    void Start()
    {
        // Invoke and InvokeRepeating run on scaled time, so none of the scheduled calls below fire
        // until Time.timeScale is raised above zero.
        Time.timeScale = 0;
        ballcount.text = counter.ToString();
        // The first delivery comes after 3 seconds, then one every 1.3 seconds, which matches the
        // 1.3 second delay before each ball spawns.
        InvokeRepeating("instantball", 3f, 1.3f);
        Invoke("enableSwing", 1f);
        InvokeRepeating("randvoice", 5, 6);
    }

    void enableSwing()
    {
        // The first call comes 1 second after enableSwing, which itself runs 1 second after Start,
        // and then repeats every 4 seconds.
        InvokeRepeating("swing", 1, 4);
    }

    public void swing()
    {
        // Random.Range with ints excludes the upper bound, so value is 0, 1 or 2, and every branch
        // sets isStright to true.
        value = Random.Range(0, 3);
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
        value = Random.Range(0, 3);
        switch (value)
        {
            case 0:
                {
                    isStright = false;
                    animbwllft.gameObject.SetActive(true);
                    animbwlmid.gameObject.SetActive(false);
                    animbwlrit.gameObject.SetActive(false);animbwlidle.gameObject.SetActive(false);
                    Invoke("delayl", 1.3f);
                    swnglimage.SetActive(false);
                    swngrimage.SetActive(false);
                    swingobjr.SetActive(false); swingobjl.SetActive(false);
                    break;
                }
            case 1:
                {
                    isStright = false;
					animbwllft.gameObject.SetActive(false);
					animbwlmid.gameObject.SetActive(false);
					animbwlrit.gameObject.SetActive(true);animbwlidle.gameObject.SetActive(false);
					Invoke("delayr", 1.3f);
                    swnglimage.SetActive(false);
                    swngrimage.SetActive(false);
                    swingobjr.SetActive(false); swingobjl.SetActive(false);
                    break;
                }
            case 2:
				{
					if (isStright)
					{
						// An r of 2 leaves both swing indicators as they were. The same happens
						// when isStright is false.
						int r = Random.Range(0, 3);
						if (r == 0)
						{
							swnglimage.SetActive(true); swngrimage.SetActive(false);
							swingobjl.SetActive(true); swingobjr.SetActive(false);
						}
						else if (r == 1)
						{
							swnglimage.SetActive(false); swngrimage.SetActive(true);
							swingobjr.SetActive(true); swingobjl.SetActive(false);

						}
					}
					animbwllft.gameObject.SetActive(false);
					animbwlmid.gameObject.SetActive(true);
					animbwlrit.gameObject.SetActive(false);animbwlidle.gameObject.SetActive(false);
					Invoke("delaym", 1.3f);
					break;
				}
        }

    }

    public void delayl()
    {
        GameObject bal1 = Instantiate(bal, new Vector3(-12.2f, 0, 0), Quaternion.identity) as GameObject;
        // With a fixedDeltaTime of 0.02, speedl1 1300 and speedl2 303 give a velocity of (26,
        // 6.06, 10). The z speed stays 10 whatever the inspector values are.
        bal1.GetComponent<Rigidbody>().velocity = new Vector3(speedl1 * Time.fixedDeltaTime, speedl2 * Time.fixedDeltaTime, 10);
        counter--;
        ballcount.text = counter.ToString();
        // counter is tested for equality, so the game ends exactly when it drops to noofballs.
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
        // A middle delivery gets no vertical speed.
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
        // All three branches play the same balvc clip, so the voice plays on every call: first
        // after 5 seconds, then every 6.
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

}
