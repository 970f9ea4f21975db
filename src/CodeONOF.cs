/*
 * At start, shows the HealthLabel object only when the saved CodeON flag is 1, which ZPOpen2 sets.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class CodeONOF : MonoBehaviour
{
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("CodeON") == 1) GameObject.Find("HealthLabel").active = true;
        else
            GameObject.Find("HealthLabel").active = false;
    }
}
