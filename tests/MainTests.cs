/*
 * Plays the Main scene through host commands and checks the game rules: moving between views,
 * picking up, selecting and combining items, using items on the room, puzzles, hints, settings,
 * memo, calculator, the opening conversation, sounds, play time, ads and screenshots. Tests set
 * state with Hold or the static flags, run commands, then check objects, texts, flags, saved
 * PlayerPrefs and the reported lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainTests : Play {
	/// <summary>
	/// xUnit builds a new instance for every test, so each test starts in Main on a new empty save.
	/// </summary>
	public MainTests () {
		Load ("Main");
	}

	[Fact]
	public void M1_Explore_RefreshesTheHintAndSwapsTheViewsPlaces () {
		A00 view = Get<A00> ();
		Vector3 before = view.pos0.transform.position;
		// Moving swaps places: the target pos0 comes to the origin, the current view takes pos0's
		// old position, and the hint location follows the target's name.
		Run ("A00 Move0_Button");
		Assert.Equal (view.pos0.name, HintModeSystem.current_location);
		Assert.Equal (new Vector3 (), view.pos0.transform.position);
		Assert.Equal (before, view.transform.position);
	}

	[Fact]
	public void M2_PickUp_FillsTheFirstEmptySlotAndSaves_UnlessAllAreFull () {
		// Picking up item 0 hides the room's item, puts Item_00 in slot 0, opens its detail as 桶,
		// plays the sound and saves both clearFlag_00 and the slot's sprite name.
		var report = Run ("A01 ItemGet_Button");
		Assert.False (Get<A01> ().item.activeSelf);
		Assert.Equal ("Item_00", Slot (0));
		Assert.Equal ("桶", Items.ItemName_Text.text);
		Assert.True (Items.ItemDetail[0].activeSelf);
		Assert.Contains ("♪ ItemGet_SE", report);
		Assert.Contains ("saved clearFlag_00 = 1", report);
		Assert.Equal ("Item_00", PlayerPrefs.GetString ("ItemIconSetSaveLoadName0"));

		// Eight held items fill the inventory, so A03's pickup leaves its item in the room, keeps
		// clearFlag_02 at 0 and shows the full notice instead.
		Hold (1, 2, 4, 6, 7, 8, 9, 10);
		Run ("A03 ItemGet_Button");
		Assert.True (Get<A03> ().item.activeSelf);
		Assert.Equal (0, MainSystem.clearFlag_02);
		Assert.True (Items.ItemIconMaxInform.activeSelf);
		Run ("ItemAllSystem MaxInformClose_Button");
		Assert.False (Items.ItemIconMaxInform.activeSelf);
	}

	[Fact]
	public void M3_Inventory_SelectsThenOpensTheDetail () {
		Hold (0, 1);
		// Hold selects its last item, slot 1, which is drawn white while the unselected slot 0 is
		// tinted.
		Assert.Equal (Color.white, Items.ItemIconAll[1].color);
		Assert.NotEqual (Color.white, Items.ItemIconAll[0].color);
		Assert.False (Items.ItemDetail[1].activeSelf);
		// Tapping the already selected slot opens its detail; going back closes it and clears the
		// name.
		Run ("ItemAllSystem ItemIcon_Button 1");
		Assert.True (Items.ItemDetail[1].activeSelf);
		Assert.Equal ("入浴剤", Items.ItemName_Text.text);
		Run ("ItemAllSystem ItemDetailBack_Button");
		Assert.False (Items.ItemDetail[1].activeSelf);
		Assert.Equal ("", Items.ItemName_Text.text);

		// Slot 5 is empty, so two taps select it but open no detail.
		Run ("ItemAllSystem ItemIcon_Button 5", "ItemAllSystem ItemIcon_Button 5");
		Assert.Equal (Color.white, Items.ItemIconAll[5].color);
		Assert.DoesNotContain (Items.ItemDetail, d => d.activeSelf);
	}

	// Opens the detail of the first item and selects the second, then taps Use.
	static string Use (int detail, int selected = -1) {
		Hold (selected < 0 ? new[] { detail } : new[] { detail, selected });
		Run ("ItemAllSystem ItemIcon_Button 0", "ItemAllSystem ItemIcon_Button 0");
		if (selected >= 0) {
			Run ("ItemAllSystem ItemIcon_Button 1");
		}
		Run ("ItemSelectUse ItemUse_Button");
		// Lists the names of non-empty slots, so Use (3, 24) giving Item_03_0 means the two items
		// became one.
		return string.Join (",", Items.ItemIconAll.Select (i => i.sprite.name).Where (n => n != "ItemMask"));
	}

	[Fact]
	public void M4_UseAndCombine_TurnsItemsIntoTheirResults () {
		// Using from the detail transforms items: 5 becomes Item_05_0 and then Item_06; 18 and 19
		// combine in either order, while 3 and 10 do not combine and both stay.
		Assert.Equal ("Item_05_0", Use (5));
		Assert.Equal ("蓋の開いたビン", Items.ItemName_Text.text);
		Run ("ItemSelectUse ItemUse_Button");
		Assert.Equal ("Item_06", Slot (0));
		Assert.Equal ("Item_03_0", Use (3, 24));
		Run ("ItemSelectUse ItemUse_Button");
		Assert.Equal ("Item_04", Slot (0));
		Assert.Equal ("Item_20", Use (18, 19));
		Assert.Equal ("Item_20", Use (19, 18));
		Assert.Equal ("Item_17_0", Use (17));
		Assert.Equal ("Item_11", Use (7, 10));
		Assert.Equal ("Item_14", Use (13, 8));
		Assert.Equal ("Item_03,Item_10", Use (3, 10));
	}

	// view, the item to select, its flag, and an object its Start shows again on reload.
	static readonly (string view, int item, int flag, string shown)[] uses = {
		("A07", 2, 3, "obj0"), ("A09", 25, 4, "obj1"), ("A15", 4, 8, "obj0"), ("B01", 9, 10, "sub_obj0"),
		("B04", 14, 13, "obj0"), ("B05", 12, 14, "obj0"), ("B12", 15, 16, "obj0"), ("B14", 11, 18, "obj0"),
		("B19", 8, 24, "sub_obj0"), ("C02", 16, 25, "item"), ("C03", 20, 26, "obj0"), ("C08", 22, 29, "obj0"),
		("C10", 28, 30, "obj0"),
	};

	[Fact]
	public void M5_UseOnTheRoom_TakesTheRightItemAdvancesAndIsRestoredOnReload () {
		// For each entry the view is first moved with item 0 selected, leaving its flag at 0; then
		// the listed item is selected and the same button sets the flag to 1 and saves it.
		foreach (var use in uses) {
			Hold (0);
			Run (use.view + " Move0_Button");
			Assert.Equal (0, Flag (use.flag));
			Hold (use.item);
			var report = Run (use.view + " Move0_Button");
			Assert.Equal (1, Flag (use.flag));
			Assert.Contains ("saved clearFlag_" + use.flag.ToString ("00") + " = 1", report);
			// The used item leaves slot 0 except at B19, where it stays held.
			Assert.Equal (use.view == "B19" ? Items.ItemIconImage[use.item].name : "ItemMask", Slot (0));
		}
		Hold (0);
		Run ("A02 Move0_Button");
		Hold (1);
		Run ("A02 Move0_Button", "wait 1.1");
		Assert.Equal (2, MainSystem.clearFlag_01);
		Hold (21);
		// B16 is pressed with arguments 0 to 3 while item 21 is held; then clearFlag_23 is 1 and
		// the item is gone.
		Run ("B16 Move0_Button 0", "B16 Move0_Button 1", "B16 Move0_Button 2", "B16 Move0_Button 3");
		Assert.Equal (1, MainSystem.clearFlag_23);
		Assert.Equal ("ItemMask", Slot (0));

		// After reloading, each view's Start must show the listed object again from the saved
		// flags; views are found by class name.
		Load ("Main");
		foreach (var use in uses) {
			var view = Player.Find<MonoBehaviour> ().First (b => b.GetType ().Name == use.view);
			Assert.True (((GameObject)Field (view, use.shown)).activeSelf, use.view);
		}
		Assert.True (Get<A02> ().item.activeSelf);
		Assert.True (Get<B16> ().obj4.activeSelf);

		Vector3 far = Get<A17> ().pos0.transform.position;
		// Without item 3 the A17 button does not move the view; with item 3 held it swaps as in
		// M1.
		Run ("A17 Move0_Button");
		Assert.Equal (far, Get<A17> ().pos0.transform.position);
		Vector3 here = Get<A17> ().transform.position;
		Hold (3);
		Run ("A17 Move0_Button");
		Assert.Equal (here, Get<A17> ().pos0.transform.position);
	}

	[Fact]
	public void M6_Puzzles_SolveSavesBlocksReturnsAndOpensTheBox () {
		Vector3 view = Get<A11> ().pos0.transform.position;
		// Eleven taps on the A11 slots are not enough; the twelfth, a third tap on slot 2, solves
		// it, blocks taps during the 1.6 s unlock, then swaps the view with pos0 and opens A10's
		// box.
		foreach (int slot in new[] { 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2 }) {
			Run ("A11 Input_Button " + slot);
		}
		Assert.Equal (0, MainSystem.clearFlag_05);
		Run ("A11 Input_Button 2");
		Assert.Equal (1, MainSystem.clearFlag_05);
		Assert.True (Get<A11> ().NoTap.activeSelf);
		Assert.Contains ("♪ Unlock_SE", Run ("wait 1.6"));
		Assert.False (Get<A11> ().NoTap.activeSelf);
		Assert.Equal (view, Get<A11> ().transform.position);
		Run ("A10 Move0_Button");
		Assert.True (Get<A10> ().obj1.activeSelf);

		Run ("A14 InputNumber 0", "A14 InputNumber 0", "A14 InputNumber 0", "A14 InputNumber 1", "wait 2.6");
		Assert.Equal (1, MainSystem.clearFlag_06);
		Assert.False (Get<A14> ().obj0.activeSelf);
		Run ("A13 Move0_Button");
		Assert.True (Get<A13> ().obj1.activeSelf);

		// A wrong six-digit code on B08 plays the error sound after 0.6 s and leaves clearFlag_15
		// at 0; 2, 4, 8, 0, 6, 3 opens it.
		foreach (int number in new[] { 2, 4, 8, 0, 6, 2 }) {
			Run ("B08 InputNumber " + number);
		}
		Assert.Equal ("0", Get<B08> ().text0.text);
		Assert.Contains ("♪ PushError_SE", Run ("wait 0.6"));
		Assert.Equal ("6", Get<B08> ().text0.text);
		Assert.Equal (0, MainSystem.clearFlag_15);
		foreach (int number in new[] { 2, 4, 8, 0, 6, 3 }) {
			Run ("B08 InputNumber " + number);
		}
		Run ("wait 1.6", "B07 Move0_Button");
		Assert.Equal (1, MainSystem.clearFlag_15);
		Assert.True (Get<B07> ().obj1.activeSelf);

		// Choosing exactly these eight C07 tiles solves it; an extra tile 0 fails in RuleTests.
		foreach (int tile in new[] { 1, 3, 4, 5, 7, 10, 12, 15 }) {
			Run ("C07 Input_Button " + tile);
		}
		Run ("wait 1.6", "C06 Move1_Button");
		Assert.Equal (1, MainSystem.clearFlag_28);
		Assert.True (Get<C06> ().obj0.activeSelf);

		foreach (int digit in Enumerable.Range (0, 6)) {
			// Key d of C16 is pressed 3, 5, 3, 8, 4 and 6 times for d from 0 to 5, and each text
			// shows its key's count, so Text[3] reads 8.
			for (int i = 0; i < new[] { 3, 5, 3, 8, 4, 6 }[digit]; i++) {
				Run ("C16 InputNumber " + digit);
			}
		}
		Assert.Equal ("8", Get<C16> ().Text[3].text);
		Run ("wait 2.6", "C15 Move0_Button");
		Assert.Equal (1, MainSystem.clearFlag_31);
		Assert.True (Get<C15> ().obj1.activeSelf);

		C13 dial = Get<C13> ();
		Run ("C13 InputNumber 1");
		Assert.Equal ("sprite_00", dial.sprite_img[0].sprite.name);
		for (int i = 0; i < 12; i++) {
			Run ("C13 InputNumber 0");
		}
		Assert.Equal ("sprite_09", dial.sprite_img[0].sprite.name);
		Assert.Equal ("sprite_29", dial.sub_sprite_img1[0].sprite.name);
	}

	[Fact]
	public void M7_Escape_UnlocksWithTheKeyThenEndsTheGame () {
		// Without key item 23, C04 leaves clearFlag_27 at 0; with it the lock opens and the key
		// leaves slot 0. The next press shows obj0, and 4.1 s later End loads with play_time
		// saved.
		Run ("C04 Move0_Button");
		Assert.Equal (0, MainSystem.clearFlag_27);
		Hold (23);
		Assert.Contains ("♪ Unlock_SE", Run ("C04 Move0_Button"));
		Assert.Equal (1, MainSystem.clearFlag_27);
		Assert.Equal ("ItemMask", Slot (0));
		Run ("C04 Move0_Button");
		Assert.True (Get<C04> ().obj0.activeSelf);
		var report = Run ("wait 4.1");
		Assert.Contains ("scene End loaded", report);
		Assert.Contains (report, l => l.StartsWith ("saved play_time = "));
	}

	[Fact]
	public void M8_Hints_FollowTheViewpointAndHintMode () {
		HintModeSystem hints = Get<HintModeSystem> ();
		// HintObjectActive picks the viewpoint; the hint then follows clearFlag_01: 0 gives the
		// first hint with a special hint offered, 2 the second without one, 7 the third.
		HintModeSystem.HintObjectActive ("視点A_02");
		Run ("HintModeSystem HintCheck_Button");
		Assert.Equal ("ヒント：お湯を入れる器があれば…", HintModeSystem.Hint_t.text);
		Assert.True (HintModeSystem.HintObj0.activeSelf && HintModeSystem.SpecialHintObj.activeSelf);

		Run ("HintModeSystem SpecialHintOpen_Button");
		Assert.True (hints.SpecialHintWindow.activeSelf && hints.NoTap.activeSelf);
		// Yes plays a rewarded video ad and then shows the special hint text.
		Assert.Contains ("ad: rewarded video android-AdfurikunMovieRewardUtility", Run ("HintModeSystem SpecialHintYes_Button"));
		Assert.Equal ("桶を使って湯を入れよう", HintModeSystem.SpecialHint_t.text);
		Run ("HintModeSystem SpecialHintClose_Button");
		Assert.False (hints.SpecialHintWindowSetUp.activeSelf || hints.NoTap.activeSelf);
		Run ("HintModeSystem SpecialHintOpen_Button", "HintModeSystem SpecialHintNo_Buttono");
		Assert.False (hints.SpecialHintWindow.activeSelf || hints.NoTap.activeSelf);

		MainSystem.clearFlag_01 = 2;
		HintModeSystem.HintObjectActive ("視点A_02");
		Run ("HintModeSystem HintCheck_Button");
		Assert.Equal ("ヒント：湯に浮いているアイテムを取ろう", HintModeSystem.Hint_t.text);
		Assert.False (HintModeSystem.SpecialHintObj.activeSelf);
		MainSystem.clearFlag_01 = 7;
		HintModeSystem.HintObjectActive ("視点A_02");
		Run ("HintModeSystem HintCheck_Button");
		Assert.Equal ("ヒント：お湯を抜いたら排水溝を見てみよう", HintModeSystem.Hint_t.text);

		// 視点B_08 has no hint; hint mode off hides both hint objects, on shows HintObj0 again, and
		// 視点A_00 shows neither.
		HintModeSystem.HintObjectActive ("視点B_08");
		Assert.Equal ("", HintModeSystem.Hint_t.text);
		Run ("MenuSetting HintModeSet_button");
		Assert.False (HintModeSystem.HintObj0.activeSelf || HintModeSystem.SpecialHintObj.activeSelf);
		Run ("MenuSetting HintModeSet_button");
		Assert.True (HintModeSystem.HintObj0.activeSelf);
		HintModeSystem.HintObjectActive ("視点A_00");
		Assert.False (HintModeSystem.HintObj0.activeSelf || HintModeSystem.SpecialHintObj.activeSelf);
	}

	[Fact]
	public void M9_Menu_TogglesAndSavesTheSettings () {
		MenuSetting menu = Get<MenuSetting> ();
		Run ("MenuSetting MenuOpen_Button");
		Assert.True (menu.MenuObj.activeSelf);
		Run ("MenuSetting MainSoundSet_Button", "MenuSetting TapSoundSet_Button", "MenuSetting HintModeSet_button");
		Assert.Equal (new[] { "OFF", "ON", "OFF" }, new[] { menu.MainSound_ON_OFF.text, menu.TapSound_ON_OFF.text, menu.HintMode_ON_OFF.text });
		// Each toggle from the default saves 1: main sound 1 reads OFF, tap sound 1 reads ON and
		// hint mode 1 reads OFF.
		Assert.Equal (new[] { 1, 1, 1 }, new[] { PlayerPrefs.GetInt ("main_sound_flag"), PlayerPrefs.GetInt ("tap_sound_flag"), PlayerPrefs.GetInt ("hint_mode") });
		Run ("MenuSetting MenuClose_Button");
		Assert.False (menu.MenuObj.activeSelf);
		Load ("Main");
		menu = Get<MenuSetting> ();
		Assert.Equal (new[] { "OFF", "ON", "OFF" }, new[] { menu.MainSound_ON_OFF.text, menu.TapSound_ON_OFF.text, menu.HintMode_ON_OFF.text });
		Run ("MenuSetting MainSoundSet_Button", "MenuSetting TapSoundSet_Button", "MenuSetting HintModeSet_button");
		Assert.Equal (new[] { "ON", "OFF", "ON" }, new[] { menu.MainSound_ON_OFF.text, menu.TapSound_ON_OFF.text, menu.HintMode_ON_OFF.text });
		var report = Run ("wait 1", "MenuSetting ToTitle_Button");
		Assert.Contains ("scene Title loaded", report);
		Assert.True (PlayerPrefs.GetFloat ("play_time") > 1f);
	}

	[Fact]
	public void M10_Memo_CountsTheCharactersLeftAndSavesOnClose () {
		InputMemoMaster memo = Get<InputMemoMaster> ();
		Run ("InputMemoMaster MemoOpen_Button", "type 赤は左 青は右");
		Assert.True (memo.MemoObj.activeSelf);
		// The memo counts down from 300: the seven characters typed, space included, leave 293;
		// deleting sets it back to 300.
		Assert.Equal ("293", memo.LimitText.text);
		Assert.Equal ("赤は左 青は右", MainSystem.memo);
		Run ("InputMemoMaster MemoClose_Button");
		Assert.Equal ("赤は左 青は右", PlayerPrefs.GetString ("memoDate"));
		Run ("InputMemoMaster MemoDelete_Button");
		Assert.Equal ("", MainSystem.memo);
		Assert.Equal ("300", memo.LimitText.text);
	}

	// Presses the calculator's keys: digits, operators and = .
	static string Calculate (string keys) {
		foreach (char key in keys) {
			// Digits go to NumberSelectPush_Button and every other key, = included, to
			// NumberSet_Button.
			Run (char.IsDigit (key) ? "InputCalculatorMaster NumberSelectPush_Button " + key : "InputCalculatorMaster NumberSet_Button " + key);
		}
		return Get<InputCalculatorMaster> ().Result_Text.text;
	}

	[Fact]
	public void M11_Calculator_ChainsLimitsAndTruncates () {
		Run ("InputCalculatorMaster CalculatorOpen_Button");
		Assert.True (Get<InputCalculatorMaster> ().Calculator_Obj.activeSelf);
		// Results chain: 2+3=5, then ×4= works on 5 to give 20, then +3-5= gives 18.
		Assert.Equal ("5", Calculate ("2+3="));
		Assert.Equal ("20", Calculate ("×4="));
		Assert.Equal ("18", Calculate ("+3-5="));
		Run ("InputCalculatorMaster AllClear_Button");
		Assert.Equal ("0", Get<InputCalculatorMaster> ().Result_Text.text);
		// Leading zeros are dropped and entry stops at nine digits, so the last three are ignored.
		Assert.Equal ("123456789", Calculate ("00123456789123"));
		Run ("InputCalculatorMaster AllClear_Button");
		// Division truncates, 7÷2 gives 3, and then -6= gives 3-6 = -3.
		Assert.Equal ("3", Calculate ("7÷2="));
		Assert.Equal ("-3", Calculate ("-6="));
		Run ("InputCalculatorMaster AllClear_Button");
		// Dividing by zero shows the operator and 0, = reports no error line, and the next 4=
		// divides the kept 8 by 4.
		Assert.Equal ("÷ 0", Calculate ("8÷0"));
		Assert.DoesNotContain (Run ("InputCalculatorMaster NumberSet_Button ="), l => l.StartsWith ("!"));
		Assert.Equal ("2", Calculate ("4="));
	}

	[Fact]
	public void M12_OpeningConversation_ThirteenLinesWithTheirSounds () {
		MainSystem.DateDeleteFlag = true;
		Load ("Main");
		EventSetMaster talk = Get<EventSetMaster> ();
		Assert.True (talk.EventObj.activeSelf);
		Assert.StartsWith ("昨日、友達から", talk._Text.text);
		// Twelve taps step through the conversation; only the third plays a voice, audio_00, the
		// others no_voice, with stop lines filtered out. A thirteenth tap closes it.
		var sounds = Enumerable.Range (1, 12).Select (line => Run ("EventSetMaster ConversationEvent_Button").Where (l => l.StartsWith ("♪") && !l.EndsWith ("stopped")).ToArray ()).ToArray ();
		Assert.Equal (new[] { "♪ audio_00" }, sounds[2]);
		Assert.All (sounds.Where ((s, i) => i != 2), s => Assert.Equal (new[] { "♪ no_voice" }, s));
		Assert.StartsWith ("よーし", talk._Text.text);
		Run ("EventSetMaster ConversationEvent_Button");
		Assert.False (talk.EventObj.activeSelf || talk.NoTap.activeSelf);
		Assert.True (talk.count_end);

		Load ("Main");
		Run ("EventSetMaster SkipEvent_Button");
		Assert.False (Get<EventSetMaster> ().EventObj.activeSelf);
	}

	[Fact]
	public void M13_Sounds_FollowMainSoundAndTapSound () {
		// By default only the hint sound plays; tap sound adds Tap_SE, and main sound off silences
		// every sound, the tap sound too.
		Assert.Equal (new[] { "♪ Hint_SE" }, Run ("HintModeSystem HintCheck_Button").Where (l => l.StartsWith ("♪")));
		Run ("MenuSetting TapSoundSet_Button");
		Assert.Equal (new[] { "♪ Hint_SE", "♪ Tap_SE" }, Run ("HintModeSystem HintCheck_Button").Where (l => l.StartsWith ("♪")));
		Run ("MenuSetting MainSoundSet_Button");
		Assert.DoesNotContain (Run ("HintModeSystem HintCheck_Button", "A02 Move0_Button", "A03 Move0_Button"), l => l.StartsWith ("♪"));
	}

	[Fact]
	public void M14_PlayTime_CountsFramesAndIsSavedWithTheMemoOnPause () {
		// About two seconds of frames gives a play time near 2; pausing saves it with the typed 7,
		// which lands in the memo, and reloading restores both.
		Run ("type 7", "wait 2");
		Assert.InRange (MainSystem.play_time, 1.9f, 2.2f);
		Run ("pause");
		float saved = PlayerPrefs.GetFloat ("play_time");
		Assert.Equal (MainSystem.play_time, saved, 0.05f);
		MainSystem.memo = "";
		Load ("Main");
		Assert.Equal (saved, MainSystem.play_time, 0.05f);
		Assert.Equal ("7", MainSystem.memo);
	}

	[Fact]
	public void M15_InterstitialVideo_PlaysWhenPrepared () {
		Assert.Contains ("ad: interstitial video android-AdfurikunMovieInterstitialUtility", Run ("C02_0 Movie_Button"));
		Application.platform = RuntimePlatform.WindowsEditor;
		Load ("Main");
		Assert.DoesNotContain (Run ("C02_0 Movie_Button"), l => l.StartsWith ("ad:"));
	}

	[Fact]
	public void M16_Screenshot_SavesNumberedCapturesWhileAIsHeld () {
		// Half a second holding A saves four numbered screenshots at 4x, and the next hold starts
		// again at saveName0.
		var shots = Run ("hold A 0.5").Where (l => l.StartsWith ("screenshot")).ToArray ();
		Assert.Equal (4, shots.Length);
		Assert.EndsWith ("/saveName0.png at 4x", shots[0]);
		Assert.EndsWith ("/saveName3.png at 4x", shots[3]);
		Assert.EndsWith ("/saveName0.png at 4x", Run ("hold A 0.2").First (l => l.StartsWith ("screenshot")));
	}
}
