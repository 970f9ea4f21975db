/*
 * Activates Wave and thisObjects, then destroys thisObject immediately, within the same pickup
 * call.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class ArtefactPicker : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject Wave;
    public GameObject thisObjects;

    public virtual void pickup()
    {
        thisObjects.active = true;
        Wave.active = true;
        GameObject.DestroyImmediate(thisObject);
    }
}
