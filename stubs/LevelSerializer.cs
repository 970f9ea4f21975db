// Small working replacement of a third-party save asset that no registry serves: only the member
// that the game's scripts call. A checkpoint is the level's state as text in PlayerPrefs.
using System.Globalization;
using UnityEngine;

public class LevelSerializer {
	
	/// <summary>
	/// Saves each object's name, active flag and position, a line each, under "Checkpoint".
	/// </summary>
	public static void Checkpoint () {
		string state = "";
		foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject))) {
			Vector3 p = go.transform.position;
			state += string.Format(CultureInfo.InvariantCulture, "{0}|{1}|{2},{3},{4}\n", go.name, go.active, p.x, p.y, p.z);
		}
		PlayerPrefs.SetString("Checkpoint", state);
	}
}
