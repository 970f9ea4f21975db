/*
 * dead shows thisObject1, waits three seconds and loads the "selectlevel" scene. Because dead is
 * an iterator, it runs only when passed to StartCoroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SLWin : MonoBehaviour {
	
	private bool ScriptOn = true;
	public Transform player;
	public Camera PlayerCamera;
	
	public GameObject thisObject;
	
	public GameObject thisObject1;
	
	public GameObject CameraDead;
	
	
	public virtual IEnumerator dead () {
		thisObject1.active = true;
		yield return new WaitForSeconds (3);
		
		Application.LoadLevel("selectlevel");
	}
	public virtual void Main () {}
}
