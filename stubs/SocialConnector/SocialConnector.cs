// Plain stand-in for the share plug-in's native share sheet: it reports what would be shared.
using UnityEngine;

public static class SocialConnector {
	public static void Share (string text, string url, string textureUrl) {
		Player.Report ("share: " + text + " | " + url.Replace ("\n", " ") + " | " + textureUrl);
	}
}
