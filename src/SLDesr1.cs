/*
 * Only holds inspector references to the player, a camera, an object and a pick sound, and Main is
 * empty.
 */
using UnityEngine;

[System.Serializable]
public class SLDesr1 : MonoBehaviour {
	
	private bool ScriptOn = true;
	public Transform player;
	public Camera PlayerCamera;
	
	public GameObject thisObject;
	
	public AudioClip pickSound;
	public AudioSource audioEnter;
	public virtual void Main () {}
}
