/*
 * Plays the pitch sound on every collision, whatever object caused it.
 */
using UnityEngine;

public class pitchsound : MonoBehaviour {

    public AudioSource pitch;

    void OnCollisionEnter(Collision other)
    {
        pitch.Play();
    }
}
