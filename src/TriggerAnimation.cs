/*
 * When a collider tagged Player enters this trigger, plays pickSound, starts AnimationToPlay on
 * Ricar and removes thisObject.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class TriggerAnimation : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject Ricar;
    public AnimationClip AnimationToPlay;
    public AudioClip pickSound;
    public AudioSource audioEnter;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.collider.tag == "Player")
        {
            audioEnter.audio.clip = pickSound;
            audioEnter.Play();
            Ricar.animation.clip = AnimationToPlay;
            Ricar.animation.Play();
            // Destroy takes effect at frame end, not at once.
            GameObject.Destroy(thisObject);
        }
    }
}
