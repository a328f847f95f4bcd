// Stand-ins for the Unity engine's static services that the game calls: Time, Input, Application,
// Screen, ScreenCapture, PlayerPrefs, WaitForSeconds and HideInInspector. The host and tests set
// the platform, language, network and save folder. It is not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { A = 97 }

	public static class Input {
		public static bool GetMouseButtonDown (int button) { return button == 0 && Player.MouseDown; }
		public static bool GetKey (KeyCode key) { return Player.HeldKeys.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return Player.ReleasedKeys.Contains (key); }
	}

	public enum RuntimePlatform { OSXEditor = 0, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxEditor = 16 }

	public enum SystemLanguage { English = 10, Japanese = 22 }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application {
		static string save_folder = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "UnityPlayer");

		// The editor of this OS, as when the game runs in Unity's editor.
		public static RuntimePlatform platform { get; set; } =
			OperatingSystem.IsWindows () ? RuntimePlatform.WindowsEditor : OperatingSystem.IsMacOS () ? RuntimePlatform.OSXEditor : RuntimePlatform.LinuxEditor;

		public static SystemLanguage systemLanguage { get; set; } =
			CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English;

		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

		// A StreamingAssets folder beside the running program.
		public static string streamingAssetsPath { get { return Path.Combine (AppContext.BaseDirectory, "StreamingAssets"); } }

		// The save folder, created when missing.
		public static string persistentDataPath {
			get { Directory.CreateDirectory (save_folder); return save_folder; }
			set { save_folder = value; }
		}

		public static void OpenURL (string url) {
			Player.Report ("open URL " + url);
		}
	}

	public enum ScreenOrientation { Portrait = 1 }

	public static class Screen {
		static ScreenOrientation screen_orientation = ScreenOrientation.Portrait;

		public static ScreenOrientation orientation {
			get { return screen_orientation; }
			set { screen_orientation = value; Player.Report ("screen " + value); }
		}
	}

	// There is no renderer: the capture is only reported.
	public static class ScreenCapture {
		public static void CaptureScreenshot (string filename, int superSize) {
			Player.Report ("screenshot " + filename + " at " + superSize + "x");
		}
	}

	// Kept in PlayerPrefs.json in the save folder, written on every change, so a save outlives the
	// process. A missing key, or one saved as another type, reads 0, 0.0 or "".
	public static class PlayerPrefs {
		static string file;
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs {
			get {
				string path = Path.Combine (Application.persistentDataPath, "PlayerPrefs.json");
				if (path != file) {
					file = path;
					prefs = File.Exists (path) ? JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (path)) : new Dictionary<string, string> ();
				}
				return prefs;
			}
		}

		static void Save () {
			File.WriteAllText (file, JsonSerializer.Serialize (prefs));
		}

		static void Set (string key, string type, string value) {
			Prefs[key] = type + value;
			Save ();
			Player.Report ("saved " + key + " = " + value);
		}

		static string Get (string key, string type) {
			string value;
			return Prefs.TryGetValue (key, out value) && value.StartsWith (type) ? value.Substring (type.Length) : null;
		}

		public static void SetInt (string key, int value) { Set (key, "i:", value.ToString (CultureInfo.InvariantCulture)); }
		public static void SetFloat (string key, float value) { Set (key, "f:", value.ToString ("R", CultureInfo.InvariantCulture)); }
		public static void SetString (string key, string value) { Set (key, "s:", value); }

		public static int GetInt (string key) {
			string value = Get (key, "i:");
			return value == null ? 0 : int.Parse (value, CultureInfo.InvariantCulture);
		}

		public static float GetFloat (string key) {
			string value = Get (key, "f:");
			return value == null ? 0f : float.Parse (value, CultureInfo.InvariantCulture);
		}

		public static string GetString (string key) {
			return Get (key, "s:") ?? string.Empty;
		}

		public static void DeleteKey (string key) {
			if (Prefs.Remove (key)) {
				Save ();
				Player.Report ("deleted " + key);
			}
		}

		public static void DeleteAll () {
			Prefs.Clear ();
			Save ();
			Player.Report ("save deleted");
		}
	}

	// Resumes a coroutine after that many seconds of game time.
	public sealed class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute {
	}
}
