/*
 * Locks the level buttons that lie beyond saved progress.
 */
using UnityEngine;
using UnityEngine.UI;
public class levelmanager : MonoBehaviour
{

	public Button[] levelbuttons;
	public Sprite lock_image;
	public bool deleteAll;

    // Use this for initialization
	void Start()
	{
		// GetInt returns 0 for a missing key, so a first run starts with level 1 unlocked.
		if(PlayerPrefs.GetInt("levelLock") < 1)
		{
			PlayerPrefs.SetInt("levelLock", 1);
		}
		int unlockedLevels = PlayerPrefs.GetInt("levelLock");
		Debug.Log("levelLock" + unlockedLevels);
		// Buttons at index levelLock and above get the lock sprite and are disabled; with
		// levelLock 3 and five buttons, indexes 3 and 4 are locked.
		for (int i = unlockedLevels; i < levelbuttons.Length; i++)
		{
			levelbuttons[i].GetComponent<Image>().sprite = lock_image;
			levelbuttons[i].GetComponent<Button>().interactable = false;
		}
	}

    // Update is called once per frame
    void Update () {
	
	}
}
