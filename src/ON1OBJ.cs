/*
 * com hides thisObject, shows thisObject1 and deactivates monstr, then plays the pick sound
 * through audioEnter.
 */
using UnityEngine;

[System.Serializable]
public class ON1OBJ : MonoBehaviour {
	
	public GameObject thisObject;
	public GameObject monstr;
	public GameObject thisObject1;
	
	public AudioClip pickSound;
	public AudioSource audioEnter;
	
	public virtual void  com (){
		thisObject.active = false;
		thisObject1.active = true;
		monstr.active = false;
		
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
	}
	public virtual void Main () {}
}
