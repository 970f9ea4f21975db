/*
 * When a collider tagged "Player" enters the trigger, CelObject turns toward playerTarget, the
 * dialog plays and Ricar plays RicarClip. When the player leaves, Ricar plays RicarReverseClip.
 */
using UnityEngine;

[System.Serializable]
public class TriggerDialogStart : MonoBehaviour {
	
	public DialogController dialog;
	public Transform playerTarget;
	public GameObject CelObject;
	public GameObject Ricar;
	public AnimationClip RicarClip;
	public AnimationClip RicarReverseClip;
	
	public virtual void  OnTriggerEnter ( Collider other ){
		if(other.collider.tag == "Player") {
		// LookAt turns CelObject once on entry and does not keep tracking the player.
		CelObject.transform.LookAt(playerTarget);
		dialog.Play();
		Ricar.animation.clip = RicarClip;
		Ricar.animation.Play();
		}
	}
	
	public virtual void  OnTriggerExit ( Collider other ){
		if(other.collider.tag == "Player") {
		Ricar.animation.clip = RicarReverseClip;
		Ricar.animation.Play();
		}
	}
	public virtual void Main () {}
}
