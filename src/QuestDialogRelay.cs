/*
 * Qest1 starts the assigned dialog, and Main only logs DialogLocalization.language.
 */
using UnityEngine;

[System.Serializable]
public class QuestDialogRelay : MonoBehaviour {
	
	public DialogController dialog;
	
	public virtual void  Qest1 (){
		dialog.Play();
	}
	
	public virtual void Main () {
    	Debug.Log(DialogLocalization.language);
	}
}
