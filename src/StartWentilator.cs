/*
 * Holds inspector references to vint, vint1, vint2, three VentSound objects, Barer, Triggervolna1
 * and a pick sound, with no behaviour beyond an empty Main.
 */
using UnityEngine;

[System.Serializable]
public class StartWentilator : MonoBehaviour {
	
	private bool ScriptOn = true;
	public GameObject thisObject;
	
	public GameObject vint;
	public GameObject vint1;
	public GameObject vint2;
	public GameObject VentSound1;
	public GameObject VentSound2;
	public GameObject VentSound3;
	public GameObject Barer;
	public GameObject Triggervolna1;
	
	public AudioClip pickSound;
	public AudioSource audioEnter;
	
	public virtual void Main () {}
}
