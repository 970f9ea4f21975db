/*
 * Toggles a door. opendoor picks Open or Close from dclosed. The chosen routine plays the door
 * clip, waits for the clip's length, flips dclosed and then plays the matching clip on
 * thisObjects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RejagOpenDoor : MonoBehaviour {
	
	public GameObject Door;
	public AnimationClip DoorOpen;
	public AnimationClip DoorClose;
	public bool dclosed = true;
	public GameObject thisObjects;
	public AnimationClip OpenedClip;
	public AnimationClip ClosedClip;
	
	public virtual void  opendoor (){
		if(dclosed){StartCoroutine(Open());}
		else{StartCoroutine(Close());
		}	
	}
	
	public virtual IEnumerator  Open (){
		Door.animation.clip = DoorOpen;
		Door.animation.Play();
		// dclosed flips only after this wait. So a second opendoor call during the animation
		// starts the same direction again.
		yield return new WaitForSeconds( DoorOpen.length );
		dclosed = false;
		thisObjects.animation.clip = OpenedClip;
		thisObjects.animation.Play();
	}
	
	public virtual IEnumerator  Close (){
		Door.animation.clip = DoorClose;
		Door.animation.Play();
		yield return new WaitForSeconds( DoorClose.length );
		dclosed = true;
		thisObjects.animation.clip = ClosedClip;
		thisObjects.animation.Play();
	}
	public virtual void Main () {}
}
