/*
 * One second after Start, pickup stops the attached particle emitter from emitting new particles.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Sparks03 : MonoBehaviour {
	
	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds (1);
		pickup ();
	}
	
	public virtual void  pickup (){
		particleEmitter.emit = false;
	}
	public virtual void Main () {}
}
