/*
 * Toggles the Zapiska object each time opendoor is called, playing the same pick sound on both
 * open and close. The dclosed flag, true from construction, decides which branch runs next, so
 * successive calls alternate Open, Close, Open.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class ZPOpen : MonoBehaviour
{
    public GameObject Door;
    public GameObject Zapiska;
    public bool dclosed;
    public AudioClip pickSound;
    public AudioSource audioEnter;

    public ZPOpen()
    {
        dclosed = true;
    }

    public virtual void opendoor()
    {
        if (dclosed)
            Open();
        else
            Close();
    }

    public virtual void Open()
    {
        Door.active = true;
        Zapiska.active = true;
        audioEnter.audio.clip = pickSound;
        audioEnter.Play();
        dclosed = false;
    }

    public virtual void Close()
    {
        Door.active = true;
        Zapiska.active = false;
        audioEnter.audio.clip = pickSound;
        audioEnter.Play();
        dclosed = true;
    }
}
