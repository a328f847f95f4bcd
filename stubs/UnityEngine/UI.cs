// Stand-ins for Unity's UI components (Text, Image, InputField) and SceneManager: each change is
// reported. It is not Unity's code.
using System;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		string shown = string.Empty;

		public string text {
			get { return shown; }
			set {
				if (shown != value) {
					shown = value;
					Player.Report (gameObject.Path + ": " + value);
				}
			}
		}
	}

	public class Image : Behaviour {
		Sprite shown;
		Color tint = Color.white;

		public Sprite sprite {
			get { return shown; }
			set {
				shown = value;
				Player.Report (gameObject.Path + " shows " + (value == null ? "nothing" : value.name));
			}
		}

		public Color color {
			get { return tint; }
			set {
				if (!tint.Equals (value)) {
					tint = value;
					Player.Report (gameObject.Path + " colour " + value);
				}
			}
		}
	}

	public class InputField : Behaviour {
		string typed = string.Empty;
		public readonly OnChangeEvent onValueChanged = new OnChangeEvent ();

		public string text {
			get { return typed; }
			set {
				if (typed != value) {
					typed = value;
					// Nothing cuts the text here, unlike Unity's InputField, which trims it to
					// characterLimit when that is above zero.
					onValueChanged.Invoke (value);
				}
			}
		}

		public class OnChangeEvent {
			event Action<string> changed;
			public void AddListener (Action<string> listener) { changed += listener; }
			public void Invoke (string value) { changed?.Invoke (value); }
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// The scene loads after the frame.
		public static void LoadScene (string sceneName) {
			Player.scene_to_load = sceneName;
		}
	}
}
