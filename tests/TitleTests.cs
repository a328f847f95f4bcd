/*
 * Drives the Title scene: New Game on an empty and an existing save, Continue restoring a saved
 * game, the developer-app icon pages fetched over HTTP, the platform's store links and the banner
 * ad request.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : Play {
	StartEscape Start { get { return Get<StartEscape> (); } }

	[Fact]
	public void T1_NewGame_StartsAtOnceOnAnEmptySave_AndAsksBeforeWipingOne () {
		// A fresh save has no Continue button, and New Game loads Main within 1.1 s, setting
		// DateDeleteFlag so the opening conversation runs.
		Assert.False (Start.LoadButton.activeSelf);
		Assert.Contains ("scene Main loaded", Run ("StartEscape NewGame_Button", "wait 1.1"));
		Assert.True (MainSystem.DateDeleteFlag);
		Assert.True (Get<EventSetMaster> ().EventObj.activeSelf);

		Run ("A01 ItemGet_Button", "MenuSetting ToTitle_Button");
		// A pickup gives the save progress, so Title shows Continue and New Game asks first; only
		// Ok deletes the save, and Main starts with flags, slots and room items reset.
		Assert.True (Start.LoadButton.activeSelf);
		Run ("StartEscape NewGame_Button");
		Assert.True (Start.NewGameObj.activeSelf);
		Run ("StartEscape Cancel_Button");
		Assert.False (Start.NewGameObj.activeSelf);
		Assert.Contains ("save deleted", Run ("StartEscape NewGame_Button", "StartEscape Ok_Button", "wait 1.1"));
		Assert.Equal (0, MainSystem.clearFlag_00);
		Assert.Equal ("ItemMask", Slot (0));
		Assert.True (Get<A01> ().item.activeSelf);
	}

	[Fact]
	public void T2_Continue_RestoresFlagsSlotsSettingsMemoAndViews () {
		// Progress, a tap-sound setting and a memo are made in one session, then Continue restores
		// each, including hidden picked-up items and the skipped conversation.
		Run ("StartEscape NewGame_Button", "wait 1.1", "EventSetMaster SkipEvent_Button", "A01 ItemGet_Button", "B18 ItemGet_Button",
			"MenuSetting TapSoundSet_Button", "type 鍵は上", "InputMemoMaster MemoClose_Button", "MenuSetting ToTitle_Button");
		var report = Run ("StartEscape LoadGame_Button", "wait 1.1");
		Assert.DoesNotContain ("save deleted", report);
		Assert.Equal (1, MainSystem.clearFlag_00);
		Assert.Equal ("Item_00", Slot (0));
		Assert.Equal ("ON", Get<MenuSetting> ().TapSound_ON_OFF.text);
		Assert.Equal ("鍵は上", Get<InputMemoMaster> ().InputMemo.text);
		Assert.False (Get<A01> ().item.activeSelf);
		Assert.False (Get<B18> ().item.activeSelf);
		Assert.False (Get<EventSetMaster> ().EventObj.activeSelf);
	}

	[Fact]
	public void T3_DeveloperApps_PagesIconsAndLinksFromTheIconServer () {
		IconServer.Start ();
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Program.Start returns to Title, so the icon list is fetched through the http_proxy set
		// by IconServer.Start.
		Program.Start ();
		Run ("wait 0.5");
		ServerIconGet icons = Get<ServerIconGet> ();
		// The first page shows AppIcon4 down to AppIcon1 with no left button; the right page holds
		// only AppIcon0, hiding Icon_Obj[1] and the right button.
		Assert.Equal (new[] { "AppIcon4", "AppIcon3", "AppIcon2", "AppIcon1" }, icons.image.Select (i => i.sprite.name));
		Assert.False (icons.LeftButton_Obj.activeSelf);
		Assert.Contains ("open URL https://play.google.com/store/apps/details?id=com.example.app4", Run ("ServerIconGet ServerIcon_Button 0"));

		Run ("ServerIconGet AppIconLoadRight_Button", "wait 0.5");
		Assert.Equal ("AppIcon0", icons.image[0].sprite.name);
		Assert.False (icons.Icon_Obj[1].activeSelf);
		Assert.False (icons.RightButton_Obj.activeSelf);
		Assert.True (icons.LeftButton_Obj.activeSelf);
		Run ("ServerIconGet AppIconLoadLeft_Button", "wait 0.5");
		Assert.Equal ("AppIcon4", icons.image[0].sprite.name);
		Assert.True (icons.RightButton_Obj.activeSelf);

		Application.systemLanguage = SystemLanguage.English;
		Program.Start ();
		Run ("wait 0.5");
		icons = Get<ServerIconGet> ();
		// With English as the system language slot 2 shows JapanOnlyIcon_Sprite, yet its button
		// still opens app2's store page.
		Assert.Equal ("JapanOnlyIcon_Sprite", icons.image[2].sprite.name);
		Assert.Equal ("Another app by developer", icons.DeveloperApp_Text.text);
		Assert.Contains ("open URL https://play.google.com/store/apps/details?id=com.example.app2", Run ("ServerIconGet ServerIcon_Button 2"));

		string proxy = System.Environment.GetEnvironmentVariable ("http_proxy");
		// Pointing http_proxy elsewhere makes the fetch report a FormatException and leaves the
		// loading text at -Loading-; the proxy is put back afterwards.
		System.Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:9");
		Program.Start ();
		Assert.Contains (Run ("wait 0.1"), l => l.StartsWith ("! FormatException"));
		Assert.Equal ("-Loading-", Get<ServerIconGet> ().Loading_Text.text);
		System.Environment.SetEnvironmentVariable ("http_proxy", proxy);

		Application.internetReachability = NetworkReachability.NotReachable;
		// With no network the failure text appears without any wait, in English or Japanese by
		// system language.
		Program.Start ();
		Assert.Equal ("-Failure-", Get<ServerIconGet> ().Loading_Text.text);
		Application.systemLanguage = SystemLanguage.Japanese;
		Program.Start ();
		Assert.Equal ("-通信失敗-", Get<ServerIconGet> ().Loading_Text.text);
	}

	[Fact]
	public void T4_StoreLinks_OpenThePlatformsUrlAndNothingElsewhere () {
		string[] buttons = { "StartEscape AnotherApp_Button", "PreviousWorkMaster ZensakuWeb" };
		// Android opens Google Play pages and iPhone App Store pages; in the Windows editor no
		// store button opens a URL.
		Assert.Equal (new[] { "open URL https://play.google.com/store/apps/developer?id=ExampleDeveloper",
			"open URL https://play.google.com/store/apps/details?id=com.example.previousescape" }, Run (buttons));
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Equal (new[] { "open URL https://itunes.apple.com/us/developer/example-developer/id0000000000",
			"open URL https://itunes.apple.com/jp/app/id0000000000" }, Run (buttons));
		Load ("End");
		Assert.Contains ("open URL https://itunes.apple.com/jp/app/id1278415604", Run ("EndEscape Review_Button", "EndEscape AnotherApp_Button"));
		Application.platform = RuntimePlatform.WindowsEditor;
		Assert.DoesNotContain (Run ("EndEscape Review_Button", "EndEscape AnotherApp_Button", "PreviousWorkMaster ZensakuWeb"), l => l.StartsWith ("open URL"));
	}

	[Fact]
	public void T5_BannerAd_IsAskedForWhenTheSceneStarts () {
		// Restarting asks for banner 0 as the Title scene starts.
		Program.Start ();
		Assert.Contains ("ad: banner 0", Player.TakeReport ());
	}
}
