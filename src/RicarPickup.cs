/*
 * GGame2 plays the pick sound through audioEnter, sets and plays RicarClip on Ricar's animation,
 * then destroys thisObject.
 */
using UnityEngine;

[System.Serializable]
public class RicarPickup : MonoBehaviour {
	
	public GameObject thisObject;
	
	public GameObject Ricar;
	public AnimationClip RicarClip;
	
	public AudioClip pickSound;
	public AudioSource audioEnter;
	
	public virtual void  GGame2 (){
		
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		
		Ricar.animation.clip = RicarClip;
		Ricar.animation.Play();
		Destroy(thisObject);
	}
	public virtual void Main () {}
}
