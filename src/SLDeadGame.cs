/*
 * win sets FadeInOut's static fadeDir to 1 and fadeSpeed to 0.4, then starts dead. dead shows
 * DeadScreen, waits four seconds and loads the scene named "win".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SLDeadGame : MonoBehaviour {
	
	private bool ScriptOn = true;
	public Transform player;
	public Camera PlayerCamera;
	
	public GameObject thisObject;
	public GameObject DeadScreen;
	
	public virtual void  win (){
		FadeInOut.fadeDir  = 1;
		FadeInOut.fadeSpeed = 0.4f;
		StartCoroutine(dead());
	}
	
	public virtual IEnumerator dead () {
		DeadScreen.active = true;
		yield return new WaitForSeconds (4);
		Application.LoadLevel("win");
		thisObject.active = false;
	}
	public virtual void Main () {}
}
