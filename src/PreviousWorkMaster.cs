/*
 * Opens a store page for the running mobile platform; on any other platform, the editor included,
 * the button does nothing.
 */
using UnityEngine;

public class PreviousWorkMaster : MonoBehaviour {

	public void ZensakuWeb () {
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.previousescape");
		} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Application.OpenURL ("https://itunes.apple.com/jp/app/id0000000000");
		}
	}
}
