/*
 * GGame1 deactivates both Barer and BarerVorota, then destroys thisObject.
 */
using UnityEngine;

[System.Serializable]
public class BarrierDisabler : MonoBehaviour {
	
	public GameObject thisObject;
	
	public GameObject Barer;
	public GameObject BarerVorota;
	
	public virtual void  GGame1 (){
		
		Barer.active = false;
		BarerVorota.active = false;
		
		Destroy(thisObject);
	}
	public virtual void Main () {}
}
