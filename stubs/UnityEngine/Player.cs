// Stand-in for the Unity player's loop: Awake, Start, Update, OnApplicationPause and coroutines,
// called by method name as Unity calls them, scene loads through builders that the host
// registers, the input of a frame, and the report of every visible effect that the host prints
// and tests read. It is not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Player {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<string> report = new List<string> ();
		static bool loading;
		internal static string scene_to_load;

		// Scene builders by scene name; SceneManager.LoadScene runs one after the frame.
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> ();

		// Input for the next frame: a tap, and the keys held or released.
		public static bool MouseDown;
		public static readonly HashSet<KeyCode> HeldKeys = new HashSet<KeyCode> ();
		public static readonly HashSet<KeyCode> ReleasedKeys = new HashSet<KeyCode> ();

		// What a scene builder sets up is the scene as loaded, not a change, so it is not reported.
		public static void Report (string line) {
			if (loading) {
				return;
			}
			lock (report) {
				report.Add (line);
			}
		}

		// Returns what was reported since the last call and forgets it.
		public static List<string> TakeReport () {
			lock (report) {
				List<string> lines = new List<string> (report);
				report.Clear ();
				return lines;
			}
		}

		// Live components of the loaded scenes, in the order they were added.
		public static T[] Find<T> () {
			return objects.SelectMany (obj => obj.components.OfType<T> ()).ToArray ();
		}

		public static Component Find (Type type) {
			return Find<Component> ().FirstOrDefault (c => type.IsInstanceOfType (c));
		}

		internal static void Added (Component c) {
			if (!loading && c is MonoBehaviour behaviour && c.gameObject.activeInHierarchy) {
				Awake (behaviour);
			}
		}

		static void Awake (MonoBehaviour behaviour) {
			behaviour.awoken = true;
			Call (behaviour, "Awake");
		}

		static void Call (MonoBehaviour behaviour, string method, params object[] args) {
			MethodInfo m = behaviour.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return;
			}
			try {
				m.Invoke (behaviour, args);
			} catch (TargetInvocationException e) {
				Error (e.InnerException);
			}
		}

		// As in Unity, an exception is printed and play goes on.
		public static void Error (Exception e) {
			Report ("! " + e.GetType ().Name + ": " + e.Message);
		}

		static bool Running (MonoBehaviour behaviour) {
			return !behaviour.destroyed && behaviour.gameObject.activeInHierarchy;
		}

		// Runs one frame of deltaTime seconds, then loads the scene asked for during it.
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			MonoBehaviour[] behaviours = Find<MonoBehaviour> ();
			AwakeAndStart (behaviours);
			foreach (MonoBehaviour b in behaviours) {
				if (b.started && Running (b)) {
					Call (b, "Update");
				}
			}
			foreach (Coroutine c in coroutines.ToArray ()) {
				if (!Running (c.owner)) {
					coroutines.Remove (c);
				} else if ((c.seconds_left -= deltaTime) <= 0 && !Step (c)) {
					coroutines.Remove (c);
				}
			}
			MouseDown = false;
			ReleasedKeys.Clear ();
			if (scene_to_load != null) {
				Load (scene_to_load);
			}
		}

		public static void Pause (bool paused) {
			foreach (MonoBehaviour b in Find<MonoBehaviour> ()) {
				Call (b, "OnApplicationPause", paused);
			}
		}

		// The coroutine runs at once to its first yield, as in Unity.
		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			if (Step (c)) {
				coroutines.Add (c);
			}
			return c;
		}

		// Runs the routine to its next yield; false once it has ended or thrown. null waits a
		// frame; a WWW has finished downloading when it is yielded.
		static bool Step (Coroutine c) {
			try {
				if (!c.routine.MoveNext ()) {
					return false;
				}
			} catch (Exception e) {
				Error (e);
				return false;
			}
			c.seconds_left = c.routine.Current is WaitForSeconds wait ? wait.seconds : 0f;
			return true;
		}

		static bool Kept (GameObject obj) {
			return obj.kept || (obj.transform.parent != null && Kept (obj.transform.parent.gameObject));
		}

		static void Destroy (GameObject obj) {
			obj.destroyed = true;
			foreach (Component c in obj.components) {
				c.destroyed = true;
			}
			objects.Remove (obj);
		}

		static void Load (string scene) {
			scene_to_load = null;
			foreach (GameObject obj in objects.ToArray ()) {
				if (!Kept (obj)) {
					Destroy (obj);
				}
			}
			coroutines.RemoveAll (c => c.owner.destroyed);
			loading = true;
			try {
				Scenes[scene] ();
			} finally {
				loading = false;
			}
			Report ("scene " + scene + " loaded");
			// The new scene starts before the next input is handled, as in Unity.
			AwakeAndStart (Find<MonoBehaviour> ());
		}

		static void AwakeAndStart (MonoBehaviour[] behaviours) {
			foreach (MonoBehaviour b in behaviours) {
				if (!b.awoken && Running (b)) {
					Awake (b);
				}
			}
			foreach (MonoBehaviour b in behaviours) {
				if (!b.started && Running (b)) {
					b.started = true;
					Call (b, "Start");
				}
			}
		}

		// Ends every object, kept ones too, as quitting the app does.
		public static void Reset () {
			foreach (GameObject obj in objects.ToArray ()) {
				Destroy (obj);
			}
			coroutines.Clear ();
			scene_to_load = null;
			MouseDown = false;
			HeldKeys.Clear ();
			ReleasedKeys.Clear ();
			TakeReport ();
		}
	}
}
