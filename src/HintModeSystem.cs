/*
 * Shows hints for the current puzzle location in two tiers: a plain hint and a special hint. The
 * plain hint's text appears only when its button is tapped. The special hint is shown in a reveal
 * window after the player confirms, and confirming first tries to play a rewarded movie. Other
 * code calls the static HintObjectActive with a viewpoint name, which picks both texts and shows
 * or hides the two hint buttons through HintObjectSelect. The static methods and the instance
 * button handlers share the static UI references, so Start must run before HintObjectActive is
 * first called.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class HintModeSystem : MonoBehaviour {
	public AudioMasterSystem _AudioMasterSystem;
	public AdfurikunMovieRewardUtility _AdfurikunMovieRewardUtility;

	/// <summary>
	/// These are static so the static HintObjectActive and HintObjectSelect can reach them; they
	/// stay null until Start fills them.
	/// </summary>
	public static Text Hint_t;
	public static Text SpecialHint_t;
	public static GameObject HintObj0;
	public static GameObject SpecialHintObj;
	public GameObject SpecialHintWindow;
	public GameObject SpecialHintWindowSetUp;
	public GameObject NoTap;

	public static string current_location      = "視点A_00";
	private static string hint_1 = string.Empty;
	private static string SpecialHint = string.Empty;

	private string movie_reward_str = string.Empty;
	private static Dictionary<string, int> bt;

	void Awake(){
		// Static fields outlive a scene reload, so each new instance restores the starting
		// viewpoint.
		current_location = "視点A_00";
	}

	void Start () {
		// FindGameObjectWithTag finds only active objects, so the special hint window is switched
		// on for the tag lookups and off again afterwards. Both hint buttons stay hidden until a
		// viewpoint asks for them.
		SpecialHintWindowSetUp.SetActive(true);
		HintObj0    = GameObject.FindGameObjectWithTag("Hint");
		SpecialHintObj    = GameObject.FindGameObjectWithTag("SpecialHint");
		Hint_t      = GameObject.FindGameObjectWithTag("Hint_t").GetComponent<Text>();
		SpecialHint_t      = GameObject.FindGameObjectWithTag("SpecialHint_t").GetComponent<Text>();
		SpecialHintWindowSetUp.SetActive(false);
		HintObj0.SetActive(false);
		SpecialHintObj.SetActive (false);

		// The rewarded-movie app id depends on the platform; on any other platform
		// movie_reward_str keeps its initial value and is passed on unchanged.
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			movie_reward_str = _AdfurikunMovieRewardUtility.config.iPhoneAppID;
		} else if(Application.platform == RuntimePlatform.Android){
			movie_reward_str = _AdfurikunMovieRewardUtility.config.androidAppID;
		}
		// 広告初期化
		_AdfurikunMovieRewardUtility.initializeMovieReward(movie_reward_str);
		// コールバック設定
		_AdfurikunMovieRewardUtility.setMovieRewardSrcObject(this.gameObject, movie_reward_str);

	}

	/// <summary>
	/// Clearing Hint_t first means the previous viewpoint's hint never stays on screen; the new
	/// hint_1 appears only when HintCheck_Button is pressed. SpecialHint is kept for
	/// SpecialHintYes_Button.
	/// </summary>
	public static void HintObjectActive (string posName){
		current_location = posName;

		hint_1 = string.Empty;
		Hint_t.text = hint_1;
		switch(current_location){
		   //Text:視点A
			case "視点A_02":
			// This viewpoint's hints follow MainSystem.clearFlag_01: 0, 1 and 2 each have their
			// own hint, and any other value takes the last one. At 2 there is no special hint, so
			// its button is hidden.
			if(MainSystem.clearFlag_01==0){ hint_1 = "ヒント：お湯を入れる器があれば…"; SpecialHint = "桶を使って湯を入れよう"; HintObjectSelect(1);
			} else if(MainSystem.clearFlag_01==1){ hint_1 = "ヒント：お風呂の湯に入れる物は？"; SpecialHint = "入浴剤を湯の中に入れよう"; HintObjectSelect(1);
			} else if(MainSystem.clearFlag_01==2){ hint_1 = "ヒント：湯に浮いているアイテムを取ろう"; SpecialHint = string.Empty; HintObjectSelect(1,false);
			} else { hint_1 = "ヒント：お湯を抜いたら排水溝を見てみよう"; SpecialHint = "お湯を抜くには玄関にある仕掛けを解除しなければならない"; HintObjectSelect(1);};break;
			case "視点A_07": hint_1 = "ヒント：四角い形の突起がある"; SpecialHint = "入浴剤の中に入っていたアイテムを使おう"; HintObjectSelect(1);break;
			case "視点A_09": hint_1 = "ヒント：軽い物を置いても意味がない"; SpecialHint = "湯を入れた桶を使おう"; HintObjectSelect(1);break;
			case "視点A_11": hint_1 = "ヒント：数字の数と色"; SpecialHint = "風呂椅子の色と数を合わせる。3は黄色"; HintObjectSelect(1);break;
			case "視点A_14": hint_1 = "ヒント：大きな絵にあるヒント"; SpecialHint = "一緒の向きはなし"; HintObjectSelect(1);break;
			case "視点A_15": hint_1 = "ヒント：赤と青の玉をはめよう"; SpecialHint = "赤の玉は瓶の中、青の玉は単眼鏡の中"; HintObjectSelect(1);break;
			case "視点A_17": hint_1 = "ヒント：遠すぎて見えない場合は？"; SpecialHint = "単眼鏡を使用すれば見える"; HintObjectSelect(1);break;
			case "視点A_18": hint_1 = "ヒント：示している方向は重要"; SpecialHint = "ダイアル式の箱に、示されている方向と同じように合わせよう"; HintObjectSelect(1);break;

			//Text:視点B
			case "視点B_01": hint_1 = "ヒント：鍵が必要"; SpecialHint = "四角い敷板がある上、高いところにある鍵が必要"; HintObjectSelect(1);break;
			case "視点B_04": hint_1 = "ヒント：堅くて回せない"; SpecialHint = "木の棒とマイナスドライバーの先を組み合わせて使おう"; HintObjectSelect(1);break;
			case "視点B_05": hint_1 = "ヒント：何か取り付ける物があれば"; SpecialHint = "浴室の扉横にある引き出しタイプの箱に取っ手が入っているのでそれを使おう"; HintObjectSelect(1);break;
			case "視点B_08": hint_1 = "ヒント：棚を開けたときの左右の暗号を見よう"; SpecialHint = "押す順番の最初の３つは『右上→中→右下』です"; HintObjectSelect(1);break;
			// Cases with an empty SpecialHint pass false, so only the plain hint button is shown.
			case "視点B_09": hint_1 = "ヒント：６回押す順番の仕掛けに使用"; SpecialHint = string.Empty; HintObjectSelect(1,false);break;
			case "視点B_10": hint_1 = "ヒント：記号位置、９つの入力スイッチ位置"; SpecialHint = string.Empty; HintObjectSelect(1,false);break;
			case "視点B_11": hint_1 = "ヒント：扉を開けるには？"; SpecialHint = string.Empty; HintObjectSelect(1,false);break;
			case "視点B_12": hint_1 = "ヒント：鍵が必要です"; SpecialHint = "マイナスドライバーを使って別の場所から鍵を入手しよう"; HintObjectSelect(1);break;
			case "視点B_14": hint_1 = "ヒント：開けるには突起のある取っ手が必要"; SpecialHint = "２つのアイテムを合わせた取っ手を差し込もう"; HintObjectSelect(1);break;
			case "視点B_16": hint_1 = "ヒント：ボルトを取るには？"; SpecialHint = "スパナを使おう";HintObjectSelect(1);break;
			case "視点B_19": hint_1 = "ヒント：高すぎて取れない場合は？"; SpecialHint = "木の棒を使って鍵を下に落とそう"; HintObjectSelect(1);break;

			//Text:視点C
			case "視点C_02": hint_1 = "ヒント：投降口にお金を入れよう";SpecialHint = "お金はロッカーの鍵を開けたときに返金されたのを使おう"; HintObjectSelect(1);break;
			case "視点C_03": hint_1 = "ヒント：四角いへこみがある";SpecialHint = "似た形のアイテムを組み合わせて四角にして使おう";HintObjectSelect(1);break;
			case "視点C_04": hint_1 = "ヒント：出口の鍵を使おう";SpecialHint = string.Empty;HintObjectSelect(1,false);break;
			case "視点C_07": hint_1 = "ヒント：何かと同じにしよう";SpecialHint = "ボルトで止められていた棚にある白黒の物と同じ色に揃えよう";HintObjectSelect(1);break;
			case "視点C_08": hint_1 = "ヒント：回すと仕掛けを解除できる";SpecialHint = "ボルトで止められていた棚にあるハンドルを使おう";HintObjectSelect(1);break;
			case "視点C_10": hint_1 = "ヒント：穴が少しギザギザしている";SpecialHint = "蓋を取ったペットボトルを差し込もう";HintObjectSelect(1);break;
			case "視点C_13": hint_1 = "ヒント：この仕掛けは何かを解除する効果はない";SpecialHint = "０から始まり、示された数字が重要";HintObjectSelect(1);break;
			case "視点C_14": hint_1 = "ヒント：→３、→２、←２、→５、←４、→２";SpecialHint = "上の仕掛けと合わせて考えよう";HintObjectSelect(1);break;
			case "視点C_16": hint_1 = "ヒント：答えは■の数ではない";SpecialHint = "最初の３つの答えは『３　５　３』";HintObjectSelect(1);break;

		   //Text:その他
		   default: hint_1 = "ヒント："; SpecialHint = string.Empty; HintObjectSelect(0,false);break;
		}
	}

	/// <summary>
	/// When MainSystem.hint_mode is 1, both buttons are hidden whatever the arguments. Otherwise
	/// select 1 shows the plain button, any other value hides it, and special_flag alone decides
	/// the special button. For example, HintObjectSelect(1,false) shows the plain button and hides
	/// the special one.
	/// </summary>
	private static void HintObjectSelect(int select,bool special_flag = true){
		if(MainSystem.hint_mode==1){
			HintObj0.SetActive(false);
			SpecialHintObj.SetActive(false);
			return;
		}

		if (select==1){ HintObj0.SetActive(true);
		} else { HintObj0.SetActive(false);
		}
		SpecialHintObj.SetActive (special_flag);
	}

	public void HintCheck_Button (){
		_AudioMasterSystem.HintSE ();
		Hint_t.text = hint_1;
	}

	/// <summary>
	/// NoTap turns on with the confirmation window and stays on through the Yes path until
	/// SpecialHintClose_Button turns it off.
	/// </summary>
	public void SpecialHintOpen_Button(){
		SpecialHintWindow.SetActive(true);
		NoTap.SetActive (true);
		_AudioMasterSystem.SystemSE();
	}

	public void SpecialHintYes_Button(){
		// The movie plays only if the utility reports it prepared; either way the confirmation
		// window closes and SpecialHint is written into the reveal window.
		if (_AdfurikunMovieRewardUtility.isPreparedMovieReward (movie_reward_str)) {
			_AdfurikunMovieRewardUtility.playMovieReward(movie_reward_str);
			Screen.orientation = ScreenOrientation.Portrait;
		}

		SpecialHintWindow.SetActive(false);
		SpecialHintWindowSetUp.SetActive(true);
		SpecialHint_t.text = SpecialHint;
	}

	public void SpecialHintNo_Buttono (){
		SpecialHintWindow.SetActive(false);
		NoTap.SetActive (false);
		_AudioMasterSystem.SystemSE();
	}

	public void SpecialHintClose_Button(){
		SpecialHintWindowSetUp.SetActive(false);
		NoTap.SetActive (false);
		_AudioMasterSystem.SystemSE();
	}
}
