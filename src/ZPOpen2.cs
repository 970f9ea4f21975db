/*
 * Toggles between Open and Close on each opendoor call, with dclosed starting true; Zapiska is
 * shown on open and hidden on close, and both play pickSound.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class ZPOpen2 : MonoBehaviour
{
    public GameObject Door;
    public GameObject Zapiska;
    public GameObject CodON;
    public bool dclosed;
    public AudioClip pickSound;
    public AudioSource audioEnter;

    public ZPOpen2()
    {
        dclosed = true;
    }

    public virtual void  opendoor()
    {
        if (dclosed)
            Open();
        else
            Close();
    }

    public virtual void  Open()
    {
        Door.active = true;
        Zapiska.active = true;
        audioEnter.audio.clip = pickSound;
        audioEnter.Play();
        // Saving CodeON as 1 lets CodeONOF show HealthLabel when its Start runs later; Close never
        // clears it, so the flag stays set.
        PlayerPrefs.SetInt("CodeON", 1);
        CodON.active = true;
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
