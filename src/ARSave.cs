/*
 * Plays the pick sound, shows Zapiska and deactivates thisObject when pickup is called, then calls
 * LevelSerializer.Checkpoint.
 */
using UnityEngine;

[System.Serializable]
public class ARSave : MonoBehaviour {
	
	public GameObject thisObject;
	public GameObject Zapiska;
	
	public AudioClip pickSound;
	public AudioSource audioEnter;
	
	public virtual void  pickup (){
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		Zapiska.active = true;
		thisObject.active = false;
		LevelSerializer.Checkpoint();
	}
	public virtual void Main () {}
}
