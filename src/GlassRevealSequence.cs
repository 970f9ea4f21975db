/*
 * Reveals two objects in turn. Two seconds after Start, trupe activates thisObject1, and 0.4
 * seconds later steklo activates thisObject2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GlassRevealSequence : MonoBehaviour {
	
	public GameObject thisObject1;
	public GameObject thisObject2;
	
	
	public virtual IEnumerator  Start (){
		yield return new WaitForSeconds (2);
		// trupe runs as a separate coroutine, and Start's own coroutine ends here.
		StartCoroutine(trupe());
		
	}
	public virtual IEnumerator  trupe (){
			thisObject1.active = true;
			yield return new WaitForSeconds (0.4f);
			steklo();
	}
	
	public virtual void  steklo (){
			thisObject2.active = true;
	}
	public virtual void Main () {}
}
