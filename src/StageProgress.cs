/*
 * Counts the artefacts left in the static mainCount, which Start resets to 3 and the artefact
 * pickers decrement. Update polls it each frame. At 3 it shows Stage2Object in place of
 * Stage1Object, and at 0 it reverses that, hides Exite and Vexite and shows Level4.
 */
using UnityEngine;

[System.Serializable]
public class StageProgress : MonoBehaviour {
	
	/// <summary>
	/// Because the field is static, every picker and every StageProgress instance share this one
	/// count.
	/// </summary>
	[System.NonSerialized]
	public static int  mainCount = 3;
	
	public bool mainCount2 = true;
	public bool mainCount1 = true;
	public bool mainCount0 = true;
	
	public GameObject Exite;
	public GameObject Stage1Object;
	public GameObject Stage2Object;
	public GameObject Vexite;
	public GameObject Level4;
	
	
	public virtual void  Start (){
			StageProgress.mainCount = 3;
	}
	
	public virtual void  Update (){
	if(mainCount == 3){
		Stage1Object.active = false;
		Stage2Object.active = true;
	}

	if(mainCount == 2){
		if(mainCount2){
			mainCount2 = false;
			}
		}

	if(mainCount == 1){
		if(mainCount1){
			mainCount1 = false;
			}
		}
		
	if(mainCount == 0){
		// The flag limits this block to the first frame at 0.
		if(mainCount0){
		Stage1Object.active = true;
		Stage2Object.active = false;
		Exite.active = false;
		Vexite.active = false;
		Level4.active = true;
		
		mainCount0 = false;
			}
		}
	}
	public virtual void Main () {}
}
