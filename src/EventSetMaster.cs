/*
 * Runs a tap-through conversation. EventCall opens the panel, blocks other input, resets the
 * counters, loads a text set with its clips and shows the first line. Each tap shows the next
 * line; once all are shown, the next tap closes the panel, sets count_end and stops audio. Skip
 * does the same at once. On start, event 0 plays when MainSystem.DateDeleteFlag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventSetMaster : MonoBehaviour
{
    public AudioSource _AudioSource;
    public GameObject EventObj;
    public Text _Text;
    [HideInInspector]public bool count_end;
    string[] str;
    int[] img_number;
    private AudioClip[] audio_set;
    /// <summary>
    /// count is the index of the next line to show, and audio_count is the next clip in audio_set.
    /// </summary>
    int count;
    int audio_count;
    public GameObject NoTap;

    public AudioClip no_voice;

    public AudioClip[] audio_0;

    private string[] s_text_0 = new string[] {"昨日、友達から銭湯行こう。\nというメールを貰った私は今日\nこうしてやってきた。", "番台にも浴室にも誰もいない・・・", "やばい、このパターンは本当にやばい\nこの後の展開が手に取るようにわかる", //3
    "ピピピピッ！\u3000ピピピピッ！", "メールが～～～～～～～\nｷﾀ━━━(ﾟ∀ﾟ)━━━!!!", "友達\n≪お☆ま☆た☆せ～≫",//6
    "友達\n≪今回は私の友達の親の妹の夫の\n伯母様が経営してる銭湯から脱出よ≫", "友達\n≪いま、仕掛けを発動させたから\n頑張って脱出してね～☆≫", "(´・ω・｀)",
    "もうそれただの他人じゃん！\nどうやってコンタクトとったの！？", "・・・・・・", "いや、どうでもいいか・・・\nとりま今回も頑張って脱出しないと！", "よーし、頑張るぞー！٩(`･ω･´)و"};//―――12

    void Start()
    {
        if(MainSystem.DateDeleteFlag)
        {
            EventCall(0);
        }
    }

    public void EventCall(int number)
    {
        EventObj.SetActive(true);
        NoTap.SetActive(true);
        count = 0;
        audio_count = 0;
        audio_set = new AudioClip[0];
        switch (number)
        {
            case 0:
                str = new string[s_text_0.Length];
                audio_set = new AudioClip[audio_0.Length];
                str = s_text_0;
                audio_set = audio_0;
                break;
        }
        CharSetting();
        count_end = false;
    }
    public void ConversationEvent_Button()
    {
        // CharSetting increments count after showing a line, so equality means the last line is
        // already on screen and this tap ends the event.
        if (count == str.Length)
        {
            EventObj.SetActive(false);
            NoTap.SetActive(false);
            count_end = true;
            _AudioSource.Stop();
            return;
        }
        else
        {
            CharSetting();
        }
    }

    void CharSetting()
    {
        _Text.text = str[count];
        // With an empty clip set, no sound plays, not even no_voice.
        if (audio_set.Length != 0)
        {
            // Only lines with this prefix consume a clip, in order; in set 0 one line matches, so
            // audio_0[0] is used.
            if (str[count].StartsWith("ピピピピッ！"))
            {
                if (MainSystem.main_sound_flag == 0)
                {
                    _AudioSource.Stop();
                    _AudioSource.clip = audio_set[audio_count];
                    _AudioSource.Play();
                    audio_count++;
                }
            }
            else
            {
                _AudioSource.Stop();
                // The first line is silent; later plain lines play no_voice when main_sound_flag
                // is 0.
                if (count != 0)
                {
                    if (MainSystem.main_sound_flag == 0)
                    {
                        _AudioSource.PlayOneShot(no_voice);
                    }
                }
            }
        }
        count++;
    }

    public void SkipEvent_Button()
    {
        EventObj.SetActive(false);
        NoTap.SetActive(false);
        count_end = true;
        _AudioSource.Stop();
    }
}
