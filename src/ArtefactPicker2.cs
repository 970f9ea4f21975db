/*
 * Lets the player collect an artefact by clicking it from under 2 units away. The click plays the
 * pick sound, lowers StageProgress.mainCount by one, shows the Zapiska texture and destroys
 * thisObject.
 */
using UnityEngine;

[System.Serializable]
public class ArtefactPicker2 : MonoBehaviour 
{
	public GameObject thisObject;
	public GUITexture Zapiska;
	
	public AudioClip pickSound;
	public AudioSource audioEnter;
	
	public virtual void  Start (){
		Zapiska.active = false;
	}
	
	public virtual void  OnMouseDown (){
		GameObject player = GameObject.Find("Player");
		// The distance is taken from this component's transform to the object named "Player".
		if( Vector3.Distance (transform.position, player.transform.position) < 2){
			pickup ();
		}
	}
	
	public virtual void  pickup (){
		audioEnter.audio.clip = pickSound;
		audioEnter.Play();
		StageProgress.mainCount--;
		Zapiska.active = true;
		DestroyImmediate(thisObject);
	}
	public virtual void Main () {}
}
