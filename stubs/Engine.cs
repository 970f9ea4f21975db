// Stand-in of the host, Unity's player loop, which can't run here: the stand-in's own class, not a
// Unity one. It holds the loaded level and advances it in frames of 0.02 s of game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	
	public class Engine {
		
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public double due;
		}
		
		internal const float frameTime = 0.02f;
		internal static double now;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		static List<Routine> routines = new List<Routine>();
		
		/// <summary>
		/// Advances the game by seconds of game time, frame by frame.
		/// </summary>
		public static void Run (float seconds) {
			for (int n = (int)Math.Round(seconds / frameTime); n > 0; n--) Frame();
		}
		
		/// <summary>
		/// Empties the scene as a level load does; PlayerPrefs and the game time stay.
		/// </summary>
		public static void Reset () {
			objects.Clear();
			doomed.Clear();
			routines.Clear();
		}
		
		/// <summary>
		/// New behaviours start at the time the frame begins; then the clock moves on by one frame.
		/// </summary>
		static void Frame () {
			List<MonoBehaviour> fresh = new List<MonoBehaviour>();
			foreach (MonoBehaviour b in Behaviours()) if (!b.started) { b.started = true; fresh.Add(b); }
			foreach (MonoBehaviour b in fresh) { Call(b, "Awake", null); Call(b, "Main", null); }
			foreach (MonoBehaviour b in fresh) Call(b, "Start", null);
			now += frameTime;
			Broadcast("FixedUpdate");
			foreach (GameObject go in objects.ToArray()) {
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (go.active && body != null) go.transform.position = go.transform.position + body.velocity * frameTime;
			}
			foreach (Routine r in routines.ToArray()) {
				if (!Live(r.owner.gameObject)) routines.Remove(r);
				else if (now + 1e-4 >= r.due) { routines.Remove(r); Resume(r); }
			}
			Broadcast("Update");
			Broadcast("OnGUI");
			Gizmos.lines.Clear();
			Broadcast("OnDrawGizmos");
			foreach (Object o in doomed.ToArray()) Remove(o);
			doomed.Clear();
		}
		
		static bool Live (GameObject go) {
			return go.active && objects.Contains(go);
		}
		
		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) {
				if (!go.active) continue;
				foreach (Component c in go.components) if (c is MonoBehaviour) found.Add((MonoBehaviour)c);
			}
			return found;
		}
		
		static void Broadcast (string message) {
			foreach (MonoBehaviour b in Behaviours()) if (b.started && Live(b.gameObject)) Call(b, message, null);
		}
		
		/// <summary>
		/// Calls the public method of that name, if b has one; one that returns IEnumerator runs as a coroutine.
		/// </summary>
		internal static void Call (MonoBehaviour b, string name, object value) {
			MethodInfo method = b.GetType().GetMethod(name);
			if (method == null) return;
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			object result = method.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
			if (result is IEnumerator) b.StartCoroutine((IEnumerator)result);
		}
		
		/// <summary>
		/// Runs r to its next yield and keeps it until then: WaitForSeconds for that long, anything else for a frame.
		/// </summary>
		internal static void Resume (Routine r) {
			if (!r.body.MoveNext()) return;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.due = now + (wait != null ? wait.seconds : frameTime);
			routines.Add(r);
		}
		
		internal static void Remove (Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) objects.Remove(go);
			else ((Component)obj).gameObject.components.Remove((Component)obj);
		}
	}
}
