using UnityEngine;

/// <summary>
/// Empty behaviour; its Start and Update do nothing, so attaching it has no effect on play.
/// </summary>
public class play : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
