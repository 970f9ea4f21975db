/*
 * Turns the game camera on at start, waits 27 seconds in a coroutine, then turns the camera off
 * and activates DeadScreen by way of ShowWinScreen.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang;

[Serializable]
public class WinDead : MonoBehaviour
{
    public Camera GameCamera;
    public GameObject DeadScreen;

    public virtual IEnumerator Start()
    {
        GameCamera.active = true;
        yield return new WaitForSeconds(27);
        ShowWinScreen();
    }

    public virtual void ShowWinScreen()
    {
        GameCamera.active = false;
        ShowDeadScreen();
    }

    public virtual void ShowDeadScreen()
    {
        GameCamera.active = false;
        DeadScreen.active = true;
    }
}
