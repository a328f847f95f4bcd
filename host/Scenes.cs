/*
 * Builds each scene when the player loads it, putting one root object per game class and filling
 * every public field by its type. Arrays are sized from a table, strings get their own field name,
 * UI parts become named children shown or hidden by name, and other components are shared with the
 * scene or made once. Building runs in three passes, so any field can find any component of the
 * scene and links are set only after every field is filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the Title, Main and End scenes from the game's classes, as the scene files that the
/// project does not hold would: each class on its own object, its fields wired by type.
/// </summary>
public static class Scenes {

	//配列の要素数（コードが参照する数）.
	static readonly Dictionary<string, int> array_sizes = new Dictionary<string, int> {
		{ "ItemIconAll", 8 }, { "ItemIconImage", 29 }, { "ItemDetail", 29 }, { "SE", 12 },
		{ "A11.color_img", 3 }, { "C07.color_img", 16 }, { "A14.sprite_img", 3 },
		{ "A14.sprite_0", 4 }, { "A14.sprite_1", 4 }, { "A14.sprite_2", 4 },
		{ "C13.sprite_img", 1 }, { "sub_sprite_img0", 1 }, { "sub_sprite_img1", 1 },
		{ "C13.sprite_0", 10 }, { "C13.sprite_1", 10 }, { "C13.sprite_2", 10 },
		{ "Text", 6 }, { "image", 4 }, { "Icon_Obj", 4 }, { "audio_0", 1 },
	};

	//ItemNameSet と同じ順のアイテム名.
	static readonly string[] item_names = Enumerable.Range (0, 25).Select (i => "Item_" + i.ToString ("00"))
		.Concat (new[] { "Item_00_0", "Item_03_0", "Item_05_0", "Item_17_0" }).ToArray ();

	//最初は隠れているオブジェクト.
	static readonly HashSet<string> hidden_names = new HashSet<string> {
		"NoTap", "NewGameObj", "EventObj", "MenuObj", "MemoObj", "Calculator_Obj", "ItemBackGround",
		"ItemDetailBack", "ItemIconMaxInform", "SpecialHintWindow", "SpecialHintWindowSetUp",
		"LeftButton_Obj", "Load_Obj", "ReviewWindow", "A02.item", "C02.item",
	};

	//視点の obj・sub_ のうち最初から見えているもの（閉じた箱、鍵、像）.
	static readonly HashSet<string> shown_names = new HashSet<string> {
		"A10.obj0", "A14.obj0", "B01.obj0", "B01.obj2", "B07.obj0", "B14.sub_obj0", "B16.obj0",
		"B16.obj1", "B16.obj2", "B16.obj3", "B19.obj0", "C15.obj0", "C16.obj0", "EndEscape.NoTap",
	};

	static readonly string[] links = { "pos0", "pos1", "pos2", "pos3", "Left", "Right", "Down" };

	/// <summary>
	/// The next x slot, in steps of 10; it is reset on each build, so no view other than 視点A_00 and
	/// no link is placed at the origin.
	/// </summary>
	static int next_position;

	/// <summary>
	/// Builders run inside Player.Load with reporting off and Awake deferred, so building reports
	/// nothing and every script starts only after the whole scene exists.
	/// </summary>
	public static void Register () {
		Player.Scenes["Title"] = () => Build (typeof (StartEscape), typeof (ServerIconGet), typeof (PreviousWorkMaster),
			typeof (AudioMasterSystem), typeof (AdfurikunManager));
		Player.Scenes["Main"] = () => Build (new[] { typeof (MainSystem), typeof (AudioMasterSystem), typeof (AudioTapOnly),
			typeof (ItemAllSystem), typeof (ItemSelectUse), typeof (HintModeSystem), typeof (MenuSetting),
			typeof (InputMemoMaster), typeof (InputCalculatorMaster), typeof (EventSetMaster), typeof (AdfurikunManager),
			typeof (ScreenShot) }.Concat (ViewTypes ()).ToArray ());
		Player.Scenes["End"] = () => Build (typeof (EndEscape), typeof (AudioMasterSystem), typeof (AdfurikunManager));
	}

	//A00 から C16 までの視点.
	public static IEnumerable<Type> ViewTypes () {
		return typeof (MainSystem).Assembly.GetTypes ().Where (IsView).OrderBy (t => t.Name, StringComparer.Ordinal);
	}

	static bool IsView (Type type) {
		// Matches names such as A00 or B12_1; ordinal ordering puts every A view before B and C.
		return System.Text.RegularExpressions.Regex.IsMatch (type.Name, "^[ABC][0-9][0-9](_[0-9])?$");
	}

	//視点A_00 のように HintModeSystem の名前で置く.
	static string ObjectName (Type type) {
		return IsView (type) ? "視点" + type.Name[0] + "_" + type.Name.Substring (1) : type.Name;
	}

	static void Build (params Type[] types) {
		next_position = 1;
		// Every component exists before any field is wired, so Make can hand out a scene component
		// of the matching type; SetUp runs last because it reads the wired fields.
		List<Component> scene = types.Select (t => Add (new GameObject (ObjectName (t)), t)).ToList ();
		foreach (Component c in scene) {
			Wire (c);
			if (IsView (c.GetType ())) {
				c.transform.position = c.name == "視点A_00" ? new Vector3 () : NextPosition ();
			}
		}
		foreach (Component c in scene) {
			SetUp (c);
		}
	}

	static Component Add (GameObject obj, Type type) {
		MethodInfo add = typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type);
		return (Component)add.Invoke (obj, null);
	}

	static Vector3 NextPosition () {
		return new Vector3 (10 * next_position++, 0, 0);
	}

	//public フィールドを型ごとに埋める.
	static void Wire (Component c) {
		string owner = c.GetType ().Name;
		foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			Type type = f.FieldType;
			if (type.IsArray) {
				int size;
				if (!array_sizes.TryGetValue (owner + "." + f.Name, out size)) {
					size = array_sizes[f.Name];
				}
				Array values = Array.CreateInstance (type.GetElementType (), size);
				for (int i = 0; i < size; i++) {
					// ItemIconImage elements are named from the item table, and other elements are
					// named as field plus index, e.g. SE0 to SE11.
					string name = f.Name == "ItemIconImage" ? item_names[i] : f.Name + i;
					values.SetValue (Make (c, type.GetElementType (), name, f.Name == "ItemDetail"), i);
				}
				f.SetValue (c, values);
			} else if (type == typeof (string)) {
				f.SetValue (c, f.Name);
			} else if (type == typeof (GameObject) && IsView (c.GetType ()) && links.Contains (f.Name)) {
				//視点のつながりはシーンのデータなので、つながり先ごとに仮の視点を置く.
				GameObject link = new GameObject (c.name + "/" + f.Name);
				link.transform.position = NextPosition ();
				f.SetValue (c, link);
			} else if (type != typeof (bool)) {
				// View fields starting obj, sub_ or item_sub start hidden unless shown_names lists
				// them, so A10.obj0 starts visible.
				bool hidden = hidden_names.Contains (f.Name) || hidden_names.Contains (owner + "." + f.Name) ||
					(IsView (c.GetType ()) && (f.Name.StartsWith ("obj") || f.Name.StartsWith ("sub_") || f.Name.StartsWith ("item_sub")));
				f.SetValue (c, Make (c, type, f.Name, hidden && !shown_names.Contains (owner + "." + f.Name)));
			}
		}
	}

	static object Make (Component owner, Type type, string name, bool hidden) {
		if (type == typeof (Sprite)) {
			return new Sprite { name = name };
		}
		if (type == typeof (AudioClip)) {
			return new AudioClip { name = name };
		}
		if (type == typeof (GameObject) || type == typeof (Text) || type == typeof (Image) ||
			type == typeof (InputField) || type == typeof (AudioSource)) {
			// A UI kind becomes a child named after the field, so its path and visibility follow
			// the owner, and the component is added to that child.
			GameObject child = Child (owner.gameObject, name);
			child.SetActive (!hidden);
			return type == typeof (GameObject) ? child : Add (child, type);
		}
		//シーンにある同じ型のコンポーネント.
		Component found = Player.Find (type);
		if (found == null) {
			found = Add (new GameObject (type.Name), type);
			AdfurikunConfig config = type.GetField ("config")?.GetValue (found) as AdfurikunConfig;
			if (config != null) {
				config.iPhoneAppID = "iphone-" + type.Name;
				config.androidAppID = "android-" + type.Name;
			}
		}
		return found;
	}

	static GameObject Child (GameObject parent, string name) {
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	//シーンでつながっているもの.
	static void SetUp (Component c) {
		if (c is ItemAllSystem items) {
			for (int i = 0; i < items.ItemDetail.Length; i++) {
				// Each detail object gets an Image showing the icon at the same index.
				Add (items.ItemDetail[i], typeof (Image));
				items.ItemDetail[i].GetComponent<Image> ().sprite = items.ItemIconImage[i];
			}
			foreach (Image slot in items.ItemIconAll) {
				slot.sprite = items.ItemMask;
			}
		} else if (c is HintModeSystem hints) {
			// Tags are found only on active objects, and SpecialHint_t sits under
			// SpecialHintWindowSetUp, which starts hidden, so it is found only once that window is
			// shown.
			Child (c.gameObject, "HintCheck_Button").tag = "Hint";
			Child (c.gameObject, "SpecialHintOpen_Button").tag = "SpecialHint";
			GameObject hint_text = Child (c.gameObject, "Hint_t");
			hint_text.tag = "Hint_t";
			hint_text.AddComponent<Text> ();
			GameObject special_text = Child (hints.SpecialHintWindowSetUp, "SpecialHint_t");
			special_text.tag = "SpecialHint_t";
			special_text.AddComponent<Text> ();
		} else if (c is InputMemoMaster memo) {
			// Calls CharacterLimit_Set on every change of the memo text, as the scene's event
			// would.
			memo.InputMemo.onValueChanged.AddListener (text => memo.CharacterLimit_Set ());
		}
	}
}
