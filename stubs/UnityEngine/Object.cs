// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform, Coroutine): only the members the game's scripts call, plus what the
// host needs to build a scene. It is not Unity and renders nothing; Player.cs runs the lifecycle.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		string object_name;
		internal bool destroyed;

		public virtual string name { get { return object_name; } set { object_name = value; } }

		// The object's root outlives scene loads.
		public static void DontDestroyOnLoad (Object target) {
			GameObject obj = target as GameObject ?? ((Component)target).gameObject;
			while (obj.transform.parent != null) {
				obj = obj.transform.parent.gameObject;
			}
			obj.kept = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool a_null = ReferenceEquals (a, null) || a.destroyed;
			bool b_null = ReferenceEquals (b, null) || b.destroyed;
			return a_null || b_null ? a_null && b_null : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object other) { return other is Object o && this == o; }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Player.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		// A child of a hidden object counts as hidden.
		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			if (active != value) {
				active = value;
				Player.Report ((value ? "+ " : "- ") + Path + (value ? " shown" : " hidden"));
			}
		}

		internal string Path {
			get { return transform.parent == null ? name : transform.parent.gameObject.Path + "/" + name; }
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return default (T);
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this };
			components.Add (c);
			Player.Added (c);
			return c;
		}

		// Finds only active objects, as Unity does.
		public static GameObject FindGameObjectWithTag (string tag) {
			foreach (GameObject obj in Player.objects) {
				if (obj.tag == tag && obj.activeInHierarchy) {
					return obj;
				}
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		Vector3 pos;
		public Transform parent;

		// There is no camera: the view at (0, 0, 0) is the one in front of it.
		public Vector3 position {
			get { return pos; }
			set {
				pos = value;
				if (value.x == 0 && value.y == 0 && value.z == 0) {
					Player.Report ("◎ " + gameObject.Path + " comes to the camera");
				}
			}
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			return Player.StartCoroutine (this, routine);
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float seconds_left;
	}
}
