/*
 * Plays the bat sound on every collision, whatever object caused it.
 */
using UnityEngine;

public class batsound : MonoBehaviour {

    public AudioSource batsnd;

    void OnCollisionEnter(Collision other)
    {
        batsnd.Play();
    }
}
