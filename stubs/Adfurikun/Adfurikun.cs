// Plain stand-ins for the ad SDK's banner, rewarded-video and interstitial utilities: an ad
// service is not rebuilt. They report what the game asks of them, and a video counts as prepared
// once it was initialised with a non-empty ID.
using System.Collections.Generic;
using UnityEngine;

public class AdfurikunConfig {
	public string iPhoneAppID;
	public string androidAppID;
}

public class AdfurikunUtility : MonoBehaviour {
	public void showBannerAd (int index) {
		Player.Report ("ad: banner " + index);
	}
}

public class AdfurikunMovieRewardUtility : MonoBehaviour {
	public AdfurikunConfig config = new AdfurikunConfig ();
	readonly HashSet<string> prepared = new HashSet<string> ();

	public void initializeMovieReward (string appID) {
		if (!string.IsNullOrEmpty (appID)) {
			prepared.Add (appID);
		}
	}

	public void setMovieRewardSrcObject (GameObject mvRewardSrcObject, string appID) {
	}

	public bool isPreparedMovieReward (string appID) {
		return prepared.Contains (appID);
	}

	public void playMovieReward (string appID) {
		Player.Report ("ad: rewarded video " + appID);
	}
}

public class AdfurikunMovieInterstitialUtility : MonoBehaviour {
	public AdfurikunConfig config = new AdfurikunConfig ();
	readonly HashSet<string> prepared = new HashSet<string> ();

	public void initializeMovieInterstitial (string appID) {
		if (!string.IsNullOrEmpty (appID)) {
			prepared.Add (appID);
		}
	}

	public bool isPreparedMovieInterstitial (string appID) {
		return prepared.Contains (appID);
	}

	public void playMovieInterstitial (string appID) {
		Player.Report ("ad: interstitial video " + appID);
	}
}
