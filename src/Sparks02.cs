/*
 * Five seconds after Start, pickup stops the attached particle emitter from emitting new
 * particles.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Sparks02 : MonoBehaviour {
	
	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds (5);
		pickup ();
	}
	
	public virtual void  pickup (){
		particleEmitter.emit = false;
	}
	public virtual void Main () {}
}
