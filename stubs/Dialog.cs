// Small working replacement of a third-party dialog asset that no registry serves: only the
// members that the game's scripts call. A dialog is shown by writing its text to the log.
using UnityEngine;

/// <summary>
/// The language that dialogs are shown in.
/// </summary>
public class DialogLocalization {
	
	public static string language = "English";
}

[System.Serializable]
public class DialogController : MonoBehaviour {
	
	/// <summary>
	/// The dialog's text, set in the inspector.
	/// </summary>
	public string text = "";
	public bool playing;
	
	public virtual void Play () {
		playing = true;
		Debug.Log(text);
	}
}
