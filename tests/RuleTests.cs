/*
 * Checks rules beside the main path: which saves show Continue, deleting and reloading inventory
 * slots, multi-stage clear flags and their restore, wrong puzzle answers, per-viewpoint hints and
 * a silent conversation with main sound off.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : Play {
	[Fact]
	public void Title_ContinueShowsForAnySavedPlayTimeOrEarlyFlag () {
		foreach (string key in new[] { "play_time", "clearFlag_00", "clearFlag_19" }) {
			// Each key gets a different save folder from the one before, so only that key is set
			// when Program.Start returns to the title.
			Application.persistentDataPath += "x";
			if (key == "play_time") {
				PlayerPrefs.SetFloat (key, 0.5f);
			} else {
				PlayerPrefs.SetInt (key, 1);
			}
			Program.Start ();
			Assert.True (Get<StartEscape> ().LoadButton.activeSelf, key);
		}
	}

	[Fact]
	public void Inventory_DeletesByItemAndReloadsEachSlotInPlace () {
		Load ("Main");
		Hold (0, 5, 9);
		// Deleting item 5 empties its slot in place and clears its saved name; Item_09 stays in
		// slot 2 and the next pickup, 7, fills the gap.
		Items.ItemIconDelete (5);
		Assert.Equal (new[] { "Item_00", "ItemMask", "Item_09" }, Enumerable.Range (0, 3).Select (Slot));
		Assert.Equal ("", PlayerPrefs.GetString ("ItemIconSetSaveLoadName1"));
		Items.ItemIconGet (7);
		Assert.Equal ("Item_07", Slot (1));
		Items.ItemIconDelete (0);
		// Items that no slot holds delete nothing.
		Items.ItemIconDelete (2);
		Items.ItemIconDelete (24);
		Load ("Main");
		// After reload each slot keeps its place; slot 0 is empty from deleting item 0.
		Assert.Equal (new[] { "ItemMask", "Item_07", "Item_09", "ItemMask" }, Enumerable.Range (0, 4).Select (Slot));
	}

	[Fact]
	public void ClearFlags_StepThroughTheirStagesAndRestoreEach () {
		Load ("Main");
		// Before its lock is solved A10 still moves the view but keeps obj1 hidden.
		Vector3 lock_view = Get<A10> ().pos0.transform.position;
		Run ("A10 Move0_Button");
		Assert.Equal (lock_view, Get<A10> ().transform.position);
		Assert.False (Get<A10> ().obj1.activeSelf);
		Hold (2);
		// A07's flag goes 1, 2, 3 over two presses and a pickup, and stage 3 is saved; C08 reaches
		// 3 and B12 reaches 2 the same way.
		Run ("A07 Move0_Button");
		Assert.Equal (1, MainSystem.clearFlag_03);
		Run ("A07 Move0_Button");
		Assert.Equal (2, MainSystem.clearFlag_03);
		Assert.True (Get<A07> ().obj1.activeSelf && !Get<A07> ().obj0.activeSelf);
		Run ("A07 ItemGet_Button");
		Assert.Equal (3, PlayerPrefs.GetInt ("clearFlag_03"));

		Hold (22);
		Run ("C08 Move0_Button", "C08 Move1_Button", "C08 Move1_Button", "C08 Move1_Button");
		Assert.Equal (3, MainSystem.clearFlag_29);
		Hold (15);
		Run ("B12 Move0_Button", "B12 Move0_Button", "B11 Move0_Button");
		Assert.Equal (2, MainSystem.clearFlag_16);
		Assert.True (Get<B11> ().obj0.activeSelf);

		Load ("Main");
		Assert.True (Get<A07> ().obj1.activeSelf && !Get<A07> ().item.activeSelf);
		Assert.True (Get<C08> ().obj2.activeSelf && !Get<C08> ().obj1.activeSelf && Get<C08> ().sub_obj5.activeSelf);
		Assert.True (Get<B12> ().obj1.activeSelf && !Get<B12> ().obj0.activeSelf);
	}

	[Fact]
	public void Puzzles_WrongAnswersStayLocked () {
		Load ("Main");
		// Five A14 presses, 0, 0, 0, 0, 1, fail where 0, 0, 0, 1 solves, as does the tile set with
		// an extra tile 0.
		Run ("A14 InputNumber 0", "A14 InputNumber 0", "A14 InputNumber 0", "A14 InputNumber 0", "A14 InputNumber 1", "wait 3");
		Assert.Equal (0, MainSystem.clearFlag_06);
		foreach (int tile in new[] { 0, 1, 3, 4, 5, 7, 10, 12, 15 }) {
			Run ("C07 Input_Button " + tile);
		}
		Assert.Equal (0, MainSystem.clearFlag_28);
		Run ("C16 InputNumber 0", "C16 InputNumber 1", "wait 3");
		Assert.Equal (0, MainSystem.clearFlag_31);
		Assert.Equal ("1", Get<C16> ().Text[1].text);
	}

	[Fact]
	public void Hints_EachViewpointHasItsOwnHintAndSpecialHint () {
		Load ("Main");
		foreach (var (view, hint, special) in new[] {
			("視点A_11", "ヒント：数字の数と色", true), ("視点B_09", "ヒント：６回押す順番の仕掛けに使用", false),
			("視点C_04", "ヒント：出口の鍵を使おう", false), ("視点C_16", "ヒント：答えは■の数ではない", true) }) {
			HintModeSystem.HintObjectActive (view);
			Run ("HintModeSystem HintCheck_Button");
			Assert.Equal (hint, HintModeSystem.Hint_t.text);
			Assert.Equal (special, HintModeSystem.SpecialHintObj.activeSelf);
		}
	}

	[Fact]
	public void Conversation_IsSilentWithMainSoundOff () {
		// main_sound_flag 1 means main sound off; EventCall (0) starts the conversation directly,
		// and twelve taps still reach its last line without a sound.
		PlayerPrefs.SetInt ("main_sound_flag", 1);
		Load ("Main");
		Get<EventSetMaster> ().EventCall (0);
		Assert.DoesNotContain (Run (Enumerable.Repeat ("EventSetMaster ConversationEvent_Button", 12).ToArray ()), l => l.StartsWith ("♪"));
		Assert.StartsWith ("よーし", Get<EventSetMaster> ()._Text.text);
	}
}
