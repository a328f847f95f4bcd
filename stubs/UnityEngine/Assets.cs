// Stand-ins for the Unity engine's values and assets that the game uses: Color, Color32, Vector2,
// Vector3, Rect, Sprite, Texture2D, AudioClip and AudioSource (no mixer: it reports the clip it
// plays), and WWW. It is not Unity's code.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

namespace UnityEngine {
	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color black { get { return new Color (0f, 0f, 0f, 1f); } }
		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }

		public override string ToString () {
			return FormattableString.Invariant ($"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})");
		}
	}

	public struct Color32 {
		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static implicit operator Color (Color32 c) {
			return new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
		}
	}

	public struct Vector2 {
		public float x, y;
		public static Vector2 zero { get { return new Vector2 (); } }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public class Texture2D : Object {
	}

	public class Sprite : Object {
		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { name = texture.name };
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		bool playing;

		public void Play () {
			playing = true;
			Player.Report ("♪ " + clip.name);
		}

		public void PlayOneShot (AudioClip one_shot) {
			Player.Report ("♪ " + one_shot.name);
		}

		public void Stop () {
			if (playing) {
				playing = false;
				Player.Report ("♪ " + clip.name + " stopped");
			}
		}
	}

	// Downloads in its constructor, so it is done when a coroutine yields it: a real HTTP GET
	// through HttpClient, which goes through the http_proxy setting when it is set, or a file read
	// when the url is a plain path. A failure is printed and leaves text empty.
	public class WWW {
		readonly string url;
		public byte[] bytes { get; } = new byte[0];
		public string text { get; } = string.Empty;

		public WWW (string url) {
			this.url = url;
			try {
				if (url.StartsWith ("http://") || url.StartsWith ("https://")) {
					string proxy = Environment.GetEnvironmentVariable ("http_proxy");
					HttpClientHandler handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty (proxy) };
					if (handler.UseProxy) {
						handler.Proxy = new WebProxy (proxy);
					}
					using (HttpClient client = new HttpClient (handler) { Timeout = TimeSpan.FromSeconds (10) }) {
						bytes = client.GetByteArrayAsync (url).GetAwaiter ().GetResult ();
					}
				} else {
					bytes = File.ReadAllBytes (url);
				}
				text = Encoding.UTF8.GetString (bytes);
			} catch (Exception e) {
				Player.Report ("! WWW " + url + ": " + e.Message);
			}
		}

		public Texture2D texture {
			get { return new Texture2D { name = Path.GetFileNameWithoutExtension (url) }; }
		}
	}
}
