/*
 * Destroys any object tagged bal that enters this trigger collider.
 */
using UnityEngine;

public class destroyballbehindwkt : MonoBehaviour {
	


	void OnTriggerEnter( Collider other )
	{
		if(other.tag=="bal")
		{
			Destroy (other.gameObject);
		}
	}
}
