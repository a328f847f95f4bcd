/*
 * Drives the ending screen: it loads the saved play time, formats it for the clear-time label and
 * the share text, and shows the review prompt only on the first visit. It then fades in from white
 * and unlocks taps. Buttons play a system sound, open store pages per platform, share the result,
 * or fade to black and load the title scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EndEscape : MonoBehaviour
{
    public AudioMasterSystem _AudioMasterSystem;
    public GameObject ReviewWindow;
    public Text ClearTime;
    private string time;
    public GameObject NoTap;
    /// <summary>
    /// Static, so it survives scene reloads: the review window shows on the first ending visit in
    /// the app process and stays hidden on later ones.
    /// </summary>
    private static bool review_window_flag = true;

    void Start()
    {
        // Must run before PlayTimeSet, which reads MainSystem.play_time to build time; Share also
        // uses that time string.
        MainSystem.play_time = PlayerPrefs.GetFloat("play_time");
        PlayTimeSet();

        if (review_window_flag)
        {
            ReviewWindow.SetActive(true);
            review_window_flag = false;
        }
        else
        {
            ReviewWindow.SetActive(false);
        }
        //フェイドイン開始
        ScreenFadeManager.Instance.FadeIn(2f, Color.white, () =>
        {  //即時開始で白い画面から通常画面へ徐々に移行　２秒かける
            NoTap.SetActive(false);  //フェードが終わった後で呼ばれる関数　ここではタップ操作を解禁している
        });
    }

    public void ToTitle_Button()
    {
        _AudioMasterSystem.SystemSE();
        // Taps stay blocked through the fade and are never released here, since the scene is
        // replaced afterwards.
        NoTap.SetActive(true);
        //フェイドアウト開始
        ScreenFadeManager.Instance.FadeOut(1f, Color.black, () =>
        {  //即時開始で通常画面から黒い画面へ徐々に移行　１秒かける
            SceneManager.LoadScene("Title");  //フェードが終わった後で呼ばれる関数　ここではタイトルシーンを呼び出している
        });
    }


    public void Review_Button()
    {
        // On platforms other than Android and iPhone this button does nothing.
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=jp.example.FemalePrivateBathroomEscape");
        }

        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("https://itunes.apple.com/jp/app/id1278415604");
        }
    }

    public void AnotherApp_Button()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleDeveloper");
        }

        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.OpenURL("https://itunes.apple.com/us/developer/example-developer/id0000000000");
        }
    }

    public void ShareSet_Button()
    {
        StartCoroutine(Share());
    }

    IEnumerator Share()
    {
        string s = time + "で脱出成功！『女湯からの脱出』" + "#女湯脱出 #脱出ゲーム";
        string u = "iOS：https://goo.gl/EaYAXa\nAndroid：https://goo.gl/3GHvdV";
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android keeps streaming assets inside the package, so the icon is read through WWW
            // and copied to persistent storage to get a plain file path; on iPhone the streaming
            // path is used directly.
            string path = Application.streamingAssetsPath + "/AppIcon.png";
            WWW www = new WWW(path);
            yield return www;
            System.IO.File.WriteAllBytes(Application.persistentDataPath + "/AppIcon.png", www.bytes);
            string pass = Application.persistentDataPath + "/AppIcon.png";
            SocialConnector.Share(s, u, pass);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            string pass = Application.streamingAssetsPath + "/AppIcon.png";
            SocialConnector.Share(s, u, pass);
        }
    }

    public void ReviewWindowClose_Button()
    {
        ReviewWindow.SetActive(false);
        _AudioMasterSystem.SystemSE();
    }

    void PlayTimeSet()
    {
        int h = 0;
        int m = 0;
        // The cast truncates fractional seconds.
        int s = (int)MainSystem.play_time;

        // Example: 3725 seconds loops 62 times, and minutes wrap at 60 into one hour, leaving h=1,
        // m=2, s=5, so the hour form is used.
        while (s >= 60) { s -= 60; m++; if (m == 60) { m = 0; h++; } }

        if (m == 0 && h == 0)
            time = s + "秒";
        else if (h == 0)
            time = m + "分" + s + "秒";
        else
            time = h + "時" + m + "分" + s + "秒";

        ClearTime.text = "クリアタイム【" + time + "】をツイート";
    }
}
