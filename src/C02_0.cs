using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// View offering an optional interstitial video; it saves no progress.
/// </summary>
public class C02_0 : MonoBehaviour {
	public AdfurikunMovieInterstitialUtility _AdfurikunMovieInterstitialUtility;

	public GameObject Down;
	
	string movie_reward_str = string.Empty;
	
	void Start () {
		// On any other platform the ID stays empty and initialization is still called with it.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			movie_reward_str = _AdfurikunMovieInterstitialUtility.config.iPhoneAppID;
		} else if (Application.platform == RuntimePlatform.Android) {
			movie_reward_str = _AdfurikunMovieInterstitialUtility.config.androidAppID;
		}
		
		//  動画の再生準備を行います
		//  Play by AppID
		_AdfurikunMovieInterstitialUtility.initializeMovieInterstitial(movie_reward_str);
		
	}
	
	// 動画を再生
	public void Movie_Button () {
		
		//  動画が再生可能かどうかの確認を行います. 再生可能であれば再生します
		//  Play video when video can play.
		if (_AdfurikunMovieInterstitialUtility.isPreparedMovieInterstitial(movie_reward_str)) {
			_AdfurikunMovieInterstitialUtility.playMovieInterstitial(movie_reward_str);
			
			// Forces portrait after starting playback so the game returns to its own orientation.
			Screen.orientation = ScreenOrientation.Portrait;
			//  動画再生後は、アプリが使用している画面の方向に応じて、サンプルアプリがこちらに 切り替えています
			//  After playing a movie, this sample switches, depending on the direction of the screen which app uses
		
		}
	}
	
	public void Down_Button(){
		PosChange(Down);
	}
	
	//オブジェクトポジション入れ替え
	private void PosChange(GameObject _pos){
		HintModeSystem.HintObjectActive(_pos.name);
		
		Vector3 temp = this.transform.position;
		this.transform.position = _pos.transform.position;
		_pos.transform.position = temp;
	}
}
