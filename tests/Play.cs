using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, on Android in Japanese with a new empty save folder, and
/// plays host commands.
/// </summary>
public abstract class Play {
	protected Play () {
		Application.persistentDataPath = Path.Combine (Path.GetTempPath (), "escape-tests", Guid.NewGuid ().ToString ());
		Application.platform = RuntimePlatform.Android;
		Application.systemLanguage = SystemLanguage.Japanese;
		Application.internetReachability = NetworkReachability.NotReachable;
		MainSystem.DateDeleteFlag = false;
		Program.Start ();
		Player.TakeReport ();
	}

	// Runs host commands and returns what they reported.
	protected static List<string> Run (params string[] commands) {
		foreach (string command in commands) {
			Program.Run (command);
		}
		return Player.TakeReport ();
	}

	protected static void Load (string scene) {
		SceneManager.LoadScene (scene);
		Player.Frame (Program.FrameTime);
		Player.TakeReport ();
	}

	protected static T Get<T> () {
		return Player.Find<T> ().First ();
	}

	protected static object Field (object owner, string name) {
		return owner.GetType ().GetField (name).GetValue (owner);
	}

	protected static ItemAllSystem Items { get { return Get<ItemAllSystem> (); } }

	protected static string Slot (int i) {
		return Items.ItemIconAll[i].sprite.name;
	}

	// Empties the slots and gives the items, selecting the last of them.
	protected static void Hold (params int[] items) {
		foreach (Image slot in Items.ItemIconAll) {
			slot.sprite = Items.ItemMask;
		}
		foreach (int item in items) {
			Items.ItemIconGet (item);
		}
		Run ("ItemAllSystem ItemIcon_Button " + (items.Length - 1));
	}

	protected static int Flag (int number) {
		return (int)typeof (MainSystem).GetField ("clearFlag_" + number.ToString ("00")).GetValue (null);
	}
}

/// <summary>
/// The replacement for the app-icon server, started once for the test run.
/// </summary>
public static class IconServer {
	static Process server;

	public static void Start () {
		if (server != null) {
			return;
		}
		string root = AppContext.BaseDirectory;
		while (!Directory.Exists (Path.Combine (root, "stubs", "appicons"))) {
			root = Path.GetDirectoryName (root);
		}
		TcpListener free = new TcpListener (System.Net.IPAddress.Loopback, 0);
		free.Start ();
		int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port;
		free.Stop ();
		server = Process.Start ("python3", new[] { Path.Combine (root, "stubs", "appicons", "server.py"), port.ToString () });
		AppDomain.CurrentDomain.ProcessExit += (sender, e) => server.Kill ();
		for (int i = 0; i < 100; i++) {
			try {
				new TcpClient ("127.0.0.1", port).Dispose ();
				break;
			} catch (SocketException) {
				System.Threading.Thread.Sleep (100);
			}
		}
		Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + port);
	}
}
