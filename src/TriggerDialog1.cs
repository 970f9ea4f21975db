/*
 * Plays the assigned dialog each time a collider tagged "Player" enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class TriggerDialog1 : MonoBehaviour {
	
	public DialogController dialog;
	
	
	public virtual void  OnTriggerEnter ( Collider other ){
		if(other.collider.tag == "Player") dialog.Play();
	}
	public virtual void Main () {}
}
