/*
 * Start hides Zapiska. Nothing in this class calls pickup. When pickup runs, it plays the pick
 * sound, lowers StageProgress.mainCount by one, shows Zapiska and deactivates thisObject rather
 * than destroying it.
 */
using UnityEngine;

[System.Serializable]
public class ArtefactPickerr : MonoBehaviour 
{
	public GameObject thisObject;
	public GameObject Zapiska;
	
	public AudioClip pickSound;
	public AudioSource audioEnter;
	
	public virtual void  Start (){
		Zapiska.active = false;
	}
	
	public virtual void  pickup (){
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		StageProgress.mainCount--;
		Zapiska.active = true;
		thisObject.active = false;
	}
	public virtual void Main () {}
}
