/*
 * Holds references to the player, a camera, an object and two sounds. Start launches Vedma, which
 * waits 15 seconds and then ends without touching them.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SLDesr2 : MonoBehaviour {
	
	private bool ScriptOn = true;
	public Transform player;
	public Camera PlayerCamera;
	
	public GameObject thisObject;
	
	public AudioClip pickSound;
	public AudioClip SoundS;
	public AudioSource audioEnter;
	public AudioSource audioStrah;
	
	public virtual void Start () {
		StartCoroutine(Vedma());
	}
		
	public virtual IEnumerator Vedma () {
		yield return new WaitForSeconds(15);
	}
	public virtual void Main () {
	}
}
