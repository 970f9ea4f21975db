/*
 * When pickup runs, activates thisObjects and then destroys thisObject immediately, before the
 * call returns.
 */
using UnityEngine;
using System;
using Boo.Lang;

[Serializable]
public class ItemPickup : MonoBehaviour
{
    public GameObject thisObject;
    public GameObject thisObjects;

    public virtual void pickup()
    {
        thisObjects.active = true;
        GameObject.DestroyImmediate(thisObject);
    }
}
