/*
 * Drives the End scene through host commands: the clear time read from the saved play_time, the
 * review window shown on the first clear of a run, the share message with its icon, and the return
 * to Title.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EndTests : Play {
	/// <summary>
	/// Sets play_time before loading, so the End scene has the value when it starts.
	/// </summary>
	static EndEscape End (float play_time) {
		PlayerPrefs.SetFloat ("play_time", play_time);
		Load ("End");
		return Get<EndEscape> ();
	}

	[Fact]
	public void E1_ClearScreen_ShowsTheClearTimeAndTheReviewWindowOnceARun () {
		// A new run of the app.
		typeof (EndEscape).GetField ("review_window_flag", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, true);
		// 3725 s is 1 h, 2 min and 5 s; NoTap blocks taps for about two seconds after the scene
		// opens.
		EndEscape end = End (3725f);
		Assert.Equal ("クリアタイム【1時2分5秒】をツイート", end.ClearTime.text);
		Assert.True (end.ReviewWindow.activeSelf && end.NoTap.activeSelf);
		Run ("wait 2.1");
		Assert.False (end.NoTap.activeSelf);
		Run ("EndEscape ReviewWindowClose_Button");
		Assert.False (end.ReviewWindow.activeSelf);

		// 59.9 s shows as 59秒, so fractions are dropped, and the review window stays hidden on
		// this second End load.
		Assert.Equal ("クリアタイム【59秒】をツイート", End (59.9f).ClearTime.text);
		Assert.False (Get<EndEscape> ().ReviewWindow.activeSelf);
		Assert.Equal ("クリアタイム【2分5秒】をツイート", End (125f).ClearTime.text);
		Assert.Equal ("クリアタイム【1時0分0秒】をツイート", End (3600f).ClearTime.text);
	}

	[Fact]
	public void E2_Share_SendsTheClearTimeLinksAndIcon () {
		End (125f);
		string icon = Path.Combine (Application.persistentDataPath, "AppIcon.png");
		Assert.Contains ("share: 2分5秒で脱出成功！『女湯からの脱出』#女湯脱出 #脱出ゲーム | iOS：https://goo.gl/EaYAXa Android：https://goo.gl/3GHvdV | " + icon,
			Run ("EndEscape ShareSet_Button"));
		Assert.Equal (File.ReadAllBytes (Path.Combine (Application.streamingAssetsPath, "AppIcon.png")), File.ReadAllBytes (icon));
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Contains ("| " + Application.streamingAssetsPath + "/AppIcon.png", string.Join ("\n", Run ("EndEscape ShareSet_Button")));
	}

	[Fact]
	public void E3_ToTitle_FadesToBlackThenLoadsTitle () {
		End (10f);
		Run ("wait 2.1");
		Run ("EndEscape ToTitle_Button");
		Assert.True (Get<EndEscape> ().NoTap.activeSelf);
		Assert.DoesNotContain ("scene Title loaded", Run ("wait 0.8"));
		Assert.Contains ("scene Title loaded", Run ("wait 0.3"));
	}
}
