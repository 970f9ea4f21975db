/*
 * Main assigns every script field before the first Engine.Run, because Awake, Main and Start run
 * in the first frame that finds each behaviour. Each later step sends one message straight to an
 * object, outside the frame loop. It then runs frames so that coroutines, end-of-frame destroys
 * and Update can react before the state is printed. StageProgress.mainCount, PlayerPrefs and
 * Application.loadedLevelName are static, so they carry across steps and through Engine.Reset,
 * which only empties the scene.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays Unity's part for one level: builds it from the game's scripts as a loaded scene holds
/// them, sends what the player does, and prints what the player would see and hear.
/// </summary>
public class Program {
	
	/// <summary>
	/// The GameObject constructor enters the new object into Engine.objects, so the returned
	/// component is in the scene at once.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}
	
	static string Shown (params GameObject[] objects) {
		string shown = "";
		// Reads only the active flag, and an object removed from the scene keeps its last flag.
		// Two objects, the second hidden, give "A shown, B hidden".
		foreach (GameObject go in objects) shown += (shown == "" ? "" : ", ") + go.name + (go.active ? " shown" : " hidden");
		return shown;
	}
	
	public static void Main () {
		Application.LoadLevel("level3");
		GameObject player = new GameObject("Player") { tag = "Player" };
		Collider playerCollider = player.AddComponent<Collider>();
		StageProgress stage = Add<StageProgress>("StageProgress");
		stage.Stage1Object = new GameObject("Stage1Object");
		stage.Stage2Object = new GameObject("Stage2Object");
		stage.Exite = new GameObject("Exite");
		stage.Vexite = new GameObject("Vexite");
		stage.Level4 = new GameObject("Level4") { active = false };
		ArtefactPicker2 a2 = Add<ArtefactPicker2>("Artefact2");
		ArtefactPicker3 a3 = Add<ArtefactPicker3>("Artefact3");
		ArtefactPicker4 a4 = Add<ArtefactPicker4>("Artefact4");
		// Each AudioSource sits on its artefact itself, which is why the loop below reads the
		// played clip from the artefact.
		a2.thisObject = a2.gameObject; a2.Zapiska = Add<GUITexture>("Note2"); a2.pickSound = new AudioClip { name = "pick2" }; a2.audioEnter = a2.gameObject.AddComponent<AudioSource>();
		a3.thisObject = a3.gameObject; a3.Zapiska = Add<GUITexture>("Note3"); a3.pickSound = new AudioClip { name = "pick3" }; a3.audioEnter = a3.gameObject.AddComponent<AudioSource>();
		a4.thisObject = a4.gameObject; a4.Zapiska = Add<GUITexture>("Note4"); a4.pickSound = new AudioClip { name = "pick4" }; a4.audioEnter = a4.gameObject.AddComponent<AudioSource>();
		// From the origin these lie 1, 1 and 1.5 units away; from (10, 0, 0) Artefact2 lies 9
		// away.
		a2.transform.position = new Vector3(1, 0, 0);
		a3.transform.position = new Vector3(-1, 0, 0);
		a4.transform.position = new Vector3(0, 0, 1.5f);
		ZPOpen2 door = Add<ZPOpen2>("NoteDoor");
		door.Door = door.gameObject;
		door.Zapiska = new GameObject("DoorNote") { active = false };
		door.CodON = new GameObject("CodON") { active = false };
		door.pickSound = new AudioClip { name = "door sound" };
		door.audioEnter = door.gameObject.AddComponent<AudioSource>();
		TriggerDialog1 trigger = Add<TriggerDialog1>("DialogTrigger");
		trigger.dialog = Add<DialogController>("Dialog");
		trigger.dialog.text = "Dialog: \"Three artefacts found. The code is on the note.\"";
		FadeInOut fade = Add<FadeInOut>("Fader");
		SLDeadGame end = Add<SLDeadGame>("End");
		end.thisObject = end.gameObject;
		end.DeadScreen = new GameObject("DeadScreen") { active = false };
		
		// 0.1 s is Math.Round(0.1 / 0.02) = 5 frames.
		Engine.Run(0.1f);
		Console.WriteLine("Level " + Application.loadedLevelName + " loaded: " + Shown(stage.Stage1Object, stage.Stage2Object, a2.Zapiska.gameObject) + ", count " + StageProgress.mainCount);
		
		player.transform.position = new Vector3(10, 0, 0);
		a2.gameObject.SendMessage("OnMouseDown");
		Engine.Run(0.1f);
		Console.WriteLine("Click on Artefact2 from 9 units away: " + Shown(a2.gameObject, a2.Zapiska.gameObject) + ", count " + StageProgress.mainCount);
		
		player.transform.position = Vector3.zero;
		GameObject[] artefacts = { a2.gameObject, a3.gameObject, a4.gameObject };
		GUITexture[] notes = { a2.Zapiska, a3.Zapiska, a4.Zapiska };
		for (int i = 0; i < artefacts.Length; i++) {
			artefacts[i].SendMessage("OnMouseDown");
			Engine.Run(0.1f);
			// Find skips removed and hidden objects alike, so "artefact gone" prints in either
			// case.
			Console.WriteLine("Click on " + artefacts[i].name + " beside the Player: plays " + artefacts[i].GetComponent<AudioSource>().clip.name + ", " + Shown(notes[i].gameObject) + (GameObject.Find(artefacts[i].name) == null ? ", artefact gone" : "") + ", count " + StageProgress.mainCount);
		}
		Console.WriteLine("Stages: " + Shown(stage.Stage1Object, stage.Stage2Object, stage.Exite, stage.Vexite, stage.Level4) + ", count " + StageProgress.mainCount);
		
		trigger.gameObject.SendMessage("OnTriggerEnter", playerCollider);
		Engine.Run(0.1f);
		Console.WriteLine("The Player enters the dialog trigger: dialog playing " + trigger.dialog.playing);
		
		door.gameObject.SendMessage("opendoor");
		Engine.Run(0.1f);
		Console.WriteLine("Door opened: plays " + door.audioEnter.clip.name + ", " + Shown(door.Zapiska, door.CodON) + ", CodeON saved " + PlayerPrefs.GetInt("CodeON"));
		
		end.gameObject.SendMessage("win");
		// 100 frames at the speed of 0.4 per second that EndTests expects win to set give alpha
		// 0.80; 2 s later Clamp01 holds it at 1.00.
		Engine.Run(2);
		Console.WriteLine("win, 2 s later: fade alpha " + fade.alpha.ToString("0.00") + ", " + Shown(end.DeadScreen) + ", level " + Application.loadedLevelName);
		Engine.Run(2);
		Console.WriteLine("4 s later: fade alpha " + fade.alpha.ToString("0.00") + ", " + Shown(end.thisObject) + ", level " + Application.loadedLevelName);
		
		// Reset touches neither PlayerPrefs nor loadedLevelName, so the CodeON that the door saved
		// is still there when CodeONOF starts.
		Engine.Reset();
		GameObject label = new GameObject("HealthLabel");
		Add<CodeONOF>("CodeONOF");
		Engine.Run(0.1f);
		Console.WriteLine("Level " + Application.loadedLevelName + " loaded: " + Shown(label));
	}
}
