using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades a full-screen colour in or out over game time. One instance is made on first use and
/// kept across scene loads, so a fade-out can run up to the next scene's load; the screen it
/// covers belongs to the scene, so a newly loaded scene starts uncovered.
/// </summary>
public class ScreenFadeManager : MonoBehaviour {

	//フェード終了後に呼ぶ処理.
	public delegate void OnComplete ();

	static ScreenFadeManager instance;

	//画面全体を覆う画像（シーンと共に消える）.
	Image fade_image;

	public static ScreenFadeManager Instance {
		get {
			if (instance == null) {
				GameObject obj = new GameObject ("ScreenFadeManager");
				DontDestroyOnLoad (obj);
				instance = obj.AddComponent<ScreenFadeManager> ();
			}
			return instance;
		}
	}

	//透明から指定色へ.
	public void FadeOut (float time, Color color, OnComplete onComplete) {
		StartCoroutine (Fade (time, color, 0f, 1f, onComplete));
	}

	//指定色から透明へ.
	public void FadeIn (float time, Color color, OnComplete onComplete) {
		StartCoroutine (Fade (time, color, 1f, 0f, onComplete));
	}

	Image FadeImage () {
		if (fade_image == null) {
			fade_image = new GameObject ("ScreenFade").AddComponent<Image> ();
		}
		return fade_image;
	}

	IEnumerator Fade (float time, Color color, float from, float to, OnComplete onComplete) {
		float elapsed = 0f;
		while (elapsed < time) {
			color.a = from + (to - from) * (elapsed / time);
			FadeImage ().color = color;
			yield return null;
			elapsed += Time.deltaTime;
		}
		color.a = to;
		FadeImage ().color = color;
		if (onComplete != null) {
			onComplete ();
		}
	}
}
