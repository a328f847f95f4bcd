/*
 * Shows app icons fetched from a web server, four per page. ImageGet reads the total icon count
 * from a text file and works out the last page. It then downloads the icons for the current page,
 * and for each one a link text file for the platform, counting file numbers down from the total.
 * The page buttons change the page and rerun ImageGet, and ServerIcon_Button opens the stored link
 * for a slot.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ServerIconGet : MonoBehaviour {

	//通信内容.
	public Image[] image;
	public GameObject[] Icon_Obj;

	//通信用オブジェクト.
	public GameObject Load_Obj;
	public Text DeveloperApp_Text;
	public Text Loading_Text;

	//アプリアイコン変更用オブジェクト.
	public GameObject RightButton_Obj;
	public GameObject LeftButton_Obj;

	//通信ページ数.
	int app_icon_multiple;
	int app_icon_page;

	string str_url = string.Empty;

	Sprite[] GetIcon_sprite;
	string[] GetIcon_URL;

	//日本限定アプリを日本語以外の環境で表示するときのアイコン.
	public Sprite JapanOnlyIcon_Sprite;

	void Start () {

		if (Application.systemLanguage.ToString () == "Japanese") {
			DeveloperApp_Text.text = "開発者のアプリ";
			Loading_Text.text = "-通信中-";
		} else {
			DeveloperApp_Text.text = "Another app by developer";
			Loading_Text.text = "-Loading-";
		}
		// With no network at start, only the failure label is shown and nothing is fetched.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			if (Application.systemLanguage.ToString () == "Japanese") {
				Loading_Text.text = "-通信失敗-";
			} else {
				Loading_Text.text = "-Failure-";
			}
		} else {
			StartCoroutine (ImageGet ());
		}
	}
	IEnumerator ImageGet () {

		Load_Obj.SetActive (true);
		// ICONの画像数を取得
		WWW www_number_text = new WWW ("http://appicons.example/AppIcon/number.txt");
		yield return www_number_text;
		int number = int.Parse (www_number_text.text);
		for (int i = 0; i < 4; i++) {
			
			Icon_Obj [i].SetActive (false);
		}
		// plus_count is the number of icons not on earlier pages. With 10 icons on page 1 it is 10
		// - 4 = 6, and files plus_count - 1 are fetched: 5, 4, 3, 2.
		int plus_count = number - (4 * app_icon_multiple);

		GetIcon_sprite = new Sprite[4];
		GetIcon_URL = new string[4];

		app_icon_page = 0;
		// This counts every fourth index after 0, giving (number - 1) / 4: 10 icons give 2 and 4
		// icons give 0, which hides both page buttons.
		for (int i = 0; i < number; i++) {
			if (i % 4 == 0 && i != 0) {
				app_icon_page = app_icon_page + 1;
			}
		}
		if (app_icon_page == 0) {
			RightButton_Obj.SetActive (false);
			LeftButton_Obj.SetActive (false);
		}

		int last_icon_count = 3;
		// Only the last page can be partly filled: with 10 icons, 10 - 1 - 8 = 1, so slots 0 and 1
		// are used and files 1 and 0 are fetched.
		if (app_icon_multiple == app_icon_page) {
			last_icon_count = number - 1 - (4 * app_icon_page);
		}

		for (int i = 0; i <= last_icon_count; i++) {
			string url = "http://appicons.example/AppIcon/AppIcon" + (plus_count - 1) + ".png";
			WWW www = new WWW(url);
			yield return www;
			GetIcon_sprite [i] = Sprite.Create (www.texture, new Rect(0, 0, 100, 100), Vector2.zero);

			// The Windows editor takes the Android link files and the macOS editor takes the iOS
			// ones.
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor) {
				WWW www_android_url_text = new WWW ("http://appicons.example/AppIcon/AppIcon" + (plus_count - 1) + "AndroidURL.txt");
				yield return www_android_url_text;
				// The ",JpOnly" marker is removed from the link. Outside a Japanese system
				// language, the icon is also replaced by JapanOnlyIcon_Sprite.
				if (www_android_url_text.text.IndexOf (",JpOnly") >= 0) {
					str_url = www_android_url_text.text.Replace (",JpOnly", string.Empty);
					if (Application.systemLanguage.ToString () != "Japanese") {
						GetIcon_sprite [i] = JapanOnlyIcon_Sprite;
					}
				} else {
					str_url = www_android_url_text.text;
				}
				GetIcon_URL [i] = str_url;

			} else if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor) {
				WWW www_ios_url_text = new WWW ("http://appicons.example/AppIcon/AppIcon" + (plus_count - 1) + "iOSURL.txt");
				yield return www_ios_url_text;
				if (www_ios_url_text.text.IndexOf (",JpOnly") >= 0) {
					str_url = www_ios_url_text.text.Replace (",JpOnly", string.Empty);
					if (Application.systemLanguage.ToString () != "Japanese") {
						GetIcon_sprite [i] = JapanOnlyIcon_Sprite;
					}
				} else {
					str_url = www_ios_url_text.text;
				}
				GetIcon_URL [i] = str_url;
			}
			plus_count --;
			if (plus_count == 0) {
				break;
			}
		}
		plus_count = number - (4 * app_icon_multiple);
		for (int i = 0; i <= last_icon_count; i++) {
			Icon_Obj [i].SetActive (true);
			image [i].sprite = GetIcon_sprite [i];
			plus_count --;
			if (plus_count == 0) {
				break;
			}
		}
		Load_Obj.SetActive (false);
	}

	public void ServerIcon_Button (int count) {
		string url = GetIcon_URL [count];
		System.Uri uri;
		// Only an absolute http or https link is opened; null or other text is ignored.
		if (url != null &&
			System.Uri.TryCreate (url.Trim (), System.UriKind.Absolute, out uri) &&
			(uri.Scheme == System.Uri.UriSchemeHttps || uri.Scheme == System.Uri.UriSchemeHttp)) {
			Application.OpenURL (url);
		}
	}
	public void AppIconLoadRight_Button () {
		app_icon_multiple++;
		// Right hides on reaching the last page, and Left reappears once the page moves off 0.
		if (app_icon_multiple == app_icon_page) {
			RightButton_Obj.SetActive (false);
		}
		if (app_icon_multiple == 1) {
			LeftButton_Obj.SetActive (true);
		}
		StartCoroutine (ImageGet ());
	}
	public void AppIconLoadLeft_Button () {
		app_icon_multiple--;
		if (app_icon_multiple == 0) {
			LeftButton_Obj.SetActive (false);
		}
		if (app_icon_multiple == app_icon_page -1) {
			RightButton_Obj.SetActive (true);
		}
		StartCoroutine (ImageGet ());
	}
}
