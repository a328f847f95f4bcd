/*
 * Drives the game from standard input. After reading the options it resets the player, loads the
 * Title scene and runs one frame. Each later line becomes one command followed by one frame, and
 * whatever was reported is then printed. A command is a wait, a key hold, pause or resume, typed
 * memo text, or a public method of a game class called as a button would. Anything a command
 * throws is reported and play goes on, and at end of input the app is paused.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The Unity player's part: loads the Title scene, then plays from commands read one a line.
/// Every command runs one frame, and what changed is printed after it.
/// </summary>
public static class Program {

	public const float FrameTime = 1f / 60f;

	public static int Main (string[] args) {
		Application.platform = RuntimePlatform.Android;
		Application.systemLanguage = SystemLanguage.Japanese;
		Application.persistentDataPath = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData), "escape-game");
		// Each option that takes a value consumes the next argument; any other word prints the
		// usage and exits with code 2 before the game starts.
		for (int i = 0; i < args.Length; i++) {
			switch (args[i]) {
			case "--platform": Application.platform = Enum.Parse<RuntimePlatform> (args[++i]); break;
			case "--language": Application.systemLanguage = Enum.Parse<SystemLanguage> (args[++i]); break;
			case "--offline": Application.internetReachability = NetworkReachability.NotReachable; break;
			case "--save": Application.persistentDataPath = args[++i]; break;
			default:
				Console.Error.WriteLine ("usage: Host [--platform Android|IPhonePlayer|WindowsEditor|OSXEditor|LinuxEditor] [--language Japanese|English] [--offline] [--save DIR]");
				return 2;
			}
		}
		Start ();
		Print ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Run (line);
			Print ();
		}
		// Ending input sends OnApplicationPause(true) to every behaviour, so whatever the game
		// does on pause still shows in the output.
		Run ("pause");
		Print ();
		return 0;
	}

	public static void Start () {
		Player.Reset ();
		Scenes.Register ();
		SceneManager.LoadScene ("Title");
		Player.Frame (FrameTime);
	}

	//コマンドを一つ実行し、1フレーム進める.
	public static void Run (string line) {
		// Splits into at most three words, the third keeping the rest of the line; a blank line
		// returns before Frame and so runs no frame.
		string[] words = line.Trim ().Split (' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		try {
			Command (words, line);
		} catch (Exception e) {
			// Tap's reflected call wraps the game's exception, and the inner one carries the real
			// message.
			Player.Error (e is TargetInvocationException ? e.InnerException : e);
		}
		Player.Frame (FrameTime);
	}

	static void Command (string[] words, string line) {
		switch (words[0]) {
		case "wait":
			Frames (float.Parse (words[1], CultureInfo.InvariantCulture));
			break;
		case "hold":
			KeyCode key = Enum.Parse<KeyCode> (words[1]);
			Player.HeldKeys.Add (key);
			Frames (float.Parse (words[2], CultureInfo.InvariantCulture));
			Player.HeldKeys.Remove (key);
			// The key reads as released only during the frame Run advances next, because Frame
			// clears ReleasedKeys afterwards.
			Player.ReleasedKeys.Add (key);
			break;
		case "pause":
		case "resume":
			Player.Pause (words[0] == "pause");
			break;
		case "type":
			InputMemoMaster memo = Player.Find<InputMemoMaster> ().FirstOrDefault ();
			if (memo == null) {
				Player.Report ("! no memo in this scene");
			} else {
				memo.InputMemo.text = line.Trim ().Substring (4).Trim ();
			}
			break;
		default:
			Tap (words);
			break;
		}
	}

	static void Frames (float seconds) {
		// Run adds the last frame, so one fewer runs here: wait 1 gives round(60) = 60, so 59
		// frames here plus Run's one, and wait 0 still takes Run's one frame.
		for (int i = (int)Math.Round (seconds / FrameTime); i > 1; i--) {
			Player.Frame (FrameTime);
		}
	}

	//ボタンの OnClick と同じく、public なメソッドを呼ぶ.
	static void Tap (string[] words) {
		Type type = typeof (MainSystem).Assembly.GetType (words[0]);
		MethodInfo method = type == null || words.Length < 2 ? null : type.GetMethod (words[1], BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
		if (method == null) {
			Player.Report ("! unknown command: " + string.Join (" ", words));
			return;
		}
		object target = method.IsStatic ? null : Player.Find (type);
		if (!method.IsStatic && target == null) {
			Player.Report ("! no " + type.Name + " in this scene");
			return;
		}
		ParameterInfo[] parameters = method.GetParameters ();
		// Every parameter gets the same third word, converted with the invariant culture, and an
		// empty string when there is none.
		object[] values = parameters.Select (p => Convert.ChangeType (words.Length > 2 ? words[2] : "", p.ParameterType, CultureInfo.InvariantCulture)).ToArray ();
		Player.MouseDown = true;
		method.Invoke (target, values);
	}

	//フェード中の色の変化は最後の一つだけ出す.
	static void Print () {
		var lines = Player.TakeReport ();
		for (int i = 0; i < lines.Count; i++) {
			int colour = lines[i].IndexOf (" colour ");
			// A colour line is dropped when the next line starts with the same text up to and
			// including " colour ", so "X colour a" then "X colour b" prints only the second.
			if (colour < 0 || i + 1 == lines.Count || !lines[i + 1].StartsWith (lines[i].Substring (0, colour + 8))) {
				Console.WriteLine (lines[i]);
			}
		}
	}
}
