/*
 * Plays a voice clip from the object's AudioSource each time the object is clicked, choosing the
 * clip from the local date, month and hour plus several random draws. Start prepares the
 * AudioSource, copies the volume from the UI component on the Canvas object, and plays the
 * source's own clip once. Each OnMouseDown sorts the current moment into three private enums
 * (special date, season, time of day). It then uses them with fresh Random.value draws to pick one
 * of the public AudioClip fields. Every path that plays a clip first stops whatever the source is
 * playing, so only one voice is heard at a time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// As a MonoBehaviour, Unity calls Start and OnMouseDown on it. OnMouseDown only fires if the
/// GameObject also has a Collider the pointer can hit.
/// </summary>
public class Hanayo : MonoBehaviour
{
    /// <summary>
    /// The single AudioSource on this GameObject, fetched once in Start and shared by every
    /// playback path. Start must run before any click, or the calls in OnMouseDown would hit a null
    /// reference.
    /// </summary>
    AudioSource Audio;
    /// <summary>
    /// Holds the moment of the most recent click. It is overwritten with DateTime.Now at the top of
    /// every OnMouseDown before any check reads it.
    /// </summary>
    DateTime now;
    /// <summary>
    /// One scratch value reused for up to three independent draws per click. Each later draw
    /// overwrites the earlier one, so a choice never depends on the value that selected the branch.
    /// </summary>
    float random;

    /// <summary>
    /// Start needs both an AudioSource on this object and a GameObject named "Canvas" carrying the
    /// UI component. If either is absent, the lookups below fail before Play is reached.
    /// </summary>
    void Start()
    {
        // GameObject.Find matches by name across the active scene, so renaming the Canvas object
        // breaks this lookup.
        GameObject canvas = GameObject.Find("Canvas");
        Audio = GetComponent<AudioSource>();
        // The volume is read once at start-up only. A later change to the UI component's field
        // does not reach this source unless something else sets Audio.volume again.
        Audio.volume = canvas.GetComponent<UI>().v;
        // new DateTime() is DateTime.MinValue. The value is only a placeholder, because
        // OnMouseDown replaces it before use.
        now = new DateTime();
        // Play starts whatever clip is assigned to the AudioSource itself, not one of the fields
        // below. A click while it is still sounding stops it through the Stop calls in
        // OnMouseDown.
        Audio.Play();
    }

    /// <summary>
    /// Empty per-frame hook. All behaviour is driven by Start and clicks.
    /// </summary>
    void Update()
    {

    }

    /// <summary>
    /// Eight general lines, each chosen with 10% probability in the ordinary branch of OnMouseDown.
    /// </summary>
    public AudioClip nv_01;
    public AudioClip nv_02;
    public AudioClip nv_03;
    public AudioClip nv_04;
    public AudioClip nv_05;
    public AudioClip nv_06;
    public AudioClip nv_07;
    public AudioClip nv_08;

    /// <summary>
    /// Birthday lines, one or two per birthday. With two, each is picked 50/50 once the 25%
    /// special-day draw has succeeded.
    /// </summary>
    public AudioClip bv_01;
    public AudioClip bv_02;
    public AudioClip bv_ho_01;
    public AudioClip bv_ho_02;
    public AudioClip bv_um_01;
    public AudioClip bv_um_02;
    public AudioClip bv_er_01;
    public AudioClip bv_er_02;
    public AudioClip bv_ma;
    public AudioClip bv_ni_01;
    public AudioClip bv_ni_02;
    public AudioClip bv_no;
    public AudioClip bv_ri_01;
    public AudioClip bv_ri_02;
    public AudioClip bv_ko_01;
    public AudioClip bv_ko_02;

    /// <summary>
    /// Holiday lines, mostly in _01/_02 pairs split 50/50. sv_tg is the single clip for Tango.
    /// </summary>
    public AudioClip sv_ny_01;
    public AudioClip sv_ny_02;
    public AudioClip sv_sb_01;
    public AudioClip sv_sb_02;
    public AudioClip sv_v_01;
    public AudioClip sv_v_02;
    public AudioClip sv_hm_01;
    public AudioClip sv_hm_02;
    public AudioClip sv_wv_01;
    public AudioClip sv_wv_02;
    public AudioClip sv_tg;
    public AudioClip sv_tb_01;
    public AudioClip sv_tb_02;
    public AudioClip sv_jg_01;
    public AudioClip sv_jg_02;
    public AudioClip sv_hw_01;
    public AudioClip sv_hw_02;
    public AudioClip sv_cm_01;
    public AudioClip sv_cm_02;
    public AudioClip sv_nm_01;
    public AudioClip sv_nm_02;

    /// <summary>
    /// Time-of-day lines. For each DayTime value the daytime branch picks a main clip 75% of the
    /// time and a shared alternative 25% of the time.
    /// </summary>
    public AudioClip dv_dt;
    public AudioClip dv_nt;
    public AudioClip dv_mo;
    public AudioClip dv_af;
    public AudioClip dv_ev;
    public AudioClip dv_ni;

    /// <summary>
    /// One line per Season, played when the ordinary draw lands in [0.8, 0.9).
    /// </summary>
    public AudioClip sv_sp;
    public AudioClip sv_su;
    public AudioClip sv_fa;
    public AudioClip sv_wi;

    /// <summary>
    /// These three fields are recomputed from scratch on every click and read only inside
    /// OnMouseDown. They carry no state from one click to the next.
    /// </summary>
    SpecialDate specialdate;
    Season season;
    DayTime daytime;
    /// <summary>
    /// Classifies the click time in three independent passes (date, month, hour), then chooses a
    /// clip. Example: a click at 14:30 on 14 February gives Valentine, Spring and Afternoon. A
    /// first draw of 0.10 (&lt; 0.25) enters the special branch, and a second draw of 0.70 (≥ 0.5)
    /// plays sv_v_02.
    /// </summary>
    void OnMouseDown()
    {
        // DateTime.Now is the device's local clock, so the date, season and hour all follow the
        // player's time zone.
        now = DateTime.Now;

        // The checks run in order and the first match wins. Birthdays are tested before holidays,
        // so when a birthday falls on a holiday, such as Jugoya on 12 September 2030, the birthday
        // takes that day. All fixed dates are distinct, including the three in March (3, 14, 15).
        if (now.Month == 8 && now.Day == 3) //穗乃果生日
            specialdate = SpecialDate.Birthday_of_Honoka;
        else if (now.Month == 9 && now.Day == 12) //小鸟生日
            specialdate = SpecialDate.Birthday_of_Kotori;
        else if (now.Month == 3 && now.Day == 15) //海末生日
            specialdate = SpecialDate.Birthday_of_Umi;
        else if (now.Month == 1 && now.Day == 17) //花陈生日
            specialdate = SpecialDate.Birthday_of_Hanayo;
        else if (now.Month == 11 && now.Day == 1)//凛生日
            specialdate = SpecialDate.Birthday_of_Rin;
        else if (now.Month == 4 && now.Day == 19)//真姬生日
            specialdate = SpecialDate.Birthday_of_Maki;
        else if (now.Month == 10 && now.Day == 21)//艾莉生日
            specialdate = SpecialDate.Birthday_of_Eri;
        else if (now.Month == 6 && now.Day == 9)//希生日
            specialdate = SpecialDate.Birthday_of_Nozomi;
        else if (now.Month == 7 && now.Day == 22)//妮可生日
            specialdate = SpecialDate.Birthday_of_Nico;
        else if (now.Month == 1 && now.Day == 1)//新年
            specialdate = SpecialDate.NewYear;
        else if (now.Month == 2 && now.Day == 3)//节分
            specialdate = SpecialDate.Setsubun;
        else if (now.Month == 2 && now.Day == 14)//情人节
            specialdate = SpecialDate.Valentine;
        else if (now.Month == 3 && now.Day == 3)//雏祭
            specialdate = SpecialDate.Hinamatsuri;
        else if (now.Month == 3 && now.Day == 14)//白人节
            specialdate = SpecialDate.White_Valentine;
        else if (now.Month == 5 && now.Day == 5)//端午节
            specialdate = SpecialDate.Tango;
        else if (now.Month == 7 && now.Day == 7)//七夕
            specialdate = SpecialDate.Tanabata;
        else if (LunarCalendar.IsJugoya(now))//十五夜
            specialdate = SpecialDate.Jugoya;
        else if (now.Month == 10 && now.Day == 31)//万圣节
            specialdate = SpecialDate.Halloween;
        else if (now.Month == 12 && now.Day == 25)//圣诞节
            specialdate = SpecialDate.Chrismas;
        else if (now.Month == 12 && now.Day == 31)//跨年
            specialdate = SpecialDate.Nenmatsu;
        else  //非特殊日期
            specialdate = SpecialDate.None;

        // Months split into blocks of three: 2–4 Spring, 5–7 Summer, 8–10 Fall. The else catches
        // 11, 12 and 1, so Winter wraps across the year boundary.
        if (now.Month >= 2 && now.Month <= 4) //春天
            season = Season.Spring;
        else if (now.Month >= 5 && now.Month <= 7) //夏天
            season = Season.Summer;
        else if (now.Month >= 8 && now.Month <= 10) //秋天
            season = Season.Fall;
        else    //冬天
            season = Season.Winter;

        // Hours 6–11 Morning, 12–17 Afternoon, 18–23 Evening. Since DateTime.Hour is always 0–23,
        // the else covers exactly hours 0–5 as Night. For example, 05:59 is Night and 06:00 is
        // Morning.
        if (now.Hour > 5 && now.Hour <= 11) //早晨
            daytime = DayTime.Morning;
        else if (now.Hour > 11 && now.Hour <= 17) //下午
            daytime = DayTime.Afternoon;
        else if (now.Hour > 17 && now.Hour <= 23) //傍晚
            daytime = DayTime.Evening;
        else   //深夜
            daytime = DayTime.Night;

        // First draw, deciding between a special-date line and the ordinary pool.
        random = UnityEngine.Random.value;
        // The special branch is only reachable on a matched date, and even then only 25% of the
        // time. On every other day the else branch always runs. On a special date, each clip of a
        // two-clip pair therefore plays with 0.25 × 0.5 = 12.5% probability per click.
        if (random < 0.25f && specialdate != SpecialDate.None)
        {
            // A fresh draw is needed here. Reusing the first value, already known to be below
            // 0.25, would always pick the _01 clip of every pair.
            random = UnityEngine.Random.value;
            switch (specialdate)
            {
                // Each case follows the same shape: stop the source if it is still playing, then
                // PlayOneShot the chosen clip. PlayOneShot alone would layer the new clip over any
                // sound already playing.
                case SpecialDate.Birthday_of_Honoka:
                    // Without braces, C# binds each else to the nearest unmatched if. The inner
                    // if/else handles the isPlaying check, and the following else belongs to
                    // random < 0.5f. Adding or removing a branch here without braces can silently
                    // reattach an else.
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(bv_ho_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ho_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_ho_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_ho_02);
                    }
                    break;

                case SpecialDate.Birthday_of_Kotori:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(bv_ko_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ko_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_ko_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_ko_02);
                    }
                    break;

                case SpecialDate.Birthday_of_Umi:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(bv_um_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_um_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_um_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_um_02);
                    }
                    break;

                case SpecialDate.Birthday_of_Hanayo:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(bv_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_02);
                    }
                    break;

                case SpecialDate.Birthday_of_Rin:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(bv_ri_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ri_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_ri_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_ri_02);
                    }
                    break;

                // Birthday_of_Maki has a single clip, so the second draw is ignored and bv_ma
                // plays whenever this branch runs.
                case SpecialDate.Birthday_of_Maki:
                    if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_ma);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_ma);
                    }
                    break;

                case SpecialDate.Birthday_of_Eri:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(bv_er_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_er_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_er_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_er_02);
                    }
                    break;

                // Birthday_of_Nozomi is also single-clip: bv_no plays every time this case is
                // reached.
                case SpecialDate.Birthday_of_Nozomi:
                    if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_no);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_no);
                    }
                    break;

                case SpecialDate.Birthday_of_Nico:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(bv_ni_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ni_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(bv_ni_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_ni_02);
                    }
                    break;

                case SpecialDate.NewYear:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_ny_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_ny_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_ny_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_ny_02);
                    }
                    break;

                case SpecialDate.Setsubun:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_sb_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_sb_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_sb_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_sb_02);
                    }
                    break;

                case SpecialDate.Valentine:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_v_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_v_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_v_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_v_02);
                    }
                    break;

                case SpecialDate.Hinamatsuri:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_hm_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hm_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_hm_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_hm_02);
                    }
                    break;

                case SpecialDate.White_Valentine:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_wv_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_wv_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_wv_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_wv_02);
                    }
                    break;

                // Tango likewise has one clip, sv_tg, regardless of the second draw.
                case SpecialDate.Tango:
                    if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_tg);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_tg);
                    }
                    break;

                case SpecialDate.Tanabata:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_tb_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_tb_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_tb_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_tb_02);
                    }
                    break;

                case SpecialDate.Jugoya:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_jg_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_jg_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_jg_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_jg_02);
                    }
                    break;

                case SpecialDate.Halloween:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_hw_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hw_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_hw_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_hw_02);
                    }
                    break;

                case SpecialDate.Chrismas:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_cm_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_cm_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_cm_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_cm_02);
                    }
                    break;

                case SpecialDate.Nenmatsu:
                    if (random < 0.5f)
                        if (!Audio.isPlaying)
                            Audio.PlayOneShot(sv_nm_01);
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_nm_01);
                        }
                    else if (!Audio.isPlaying)
                        Audio.PlayOneShot(sv_nm_02);
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_nm_02);
                    }
                    break;

                // An enum value with no case here plays nothing, but the click still completes
                // without error.
                default:
                    break;
            }
        }
        else  //普通语音
        {
            // Ordinary pool: this draw is split into ten bands of width 0.1. Bands 0–7 map to
            // nv_01…nv_08, band 8 to the season line, and the rest to a time-of-day line.
            random = UnityEngine.Random.value;
            // Each comparison only needs an upper bound because earlier bands have already been
            // excluded. For example, a draw of 0.43 fails < 0.1, < 0.2, < 0.3 and < 0.4, then
            // matches < 0.5 and plays nv_05.
            if (random < 0.1f)
                if (!Audio.isPlaying)
                    Audio.PlayOneShot(nv_01);
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_01);
                }
            else if (random < 0.2f)
                if (!Audio.isPlaying)
                    Audio.PlayOneShot(nv_02);
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_02);
                }
            else if (random < 0.3f)
                if (!Audio.isPlaying)
                    Audio.PlayOneShot(nv_03);
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_03);
                }
            else if (random < 0.4f)
                if (!Audio.isPlaying)
                    Audio.PlayOneShot(nv_04);
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_04);
                }
            else if (random < 0.5f)
                if (!Audio.isPlaying)
                    Audio.PlayOneShot(nv_05);
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_05);
                }
            else if (random < 0.6f)
                if (!Audio.isPlaying)
                    Audio.PlayOneShot(nv_06);
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_06);
                }
            else if (random < 0.7f)
                if (!Audio.isPlaying)
                    Audio.PlayOneShot(nv_07);
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_07);
                }
            else if (random < 0.8f)
                if (!Audio.isPlaying)
                    Audio.PlayOneShot(nv_08);
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_08);
                }
            else if (random < 0.9f)
                switch (season)
                {
                    // The season and daytime cases call Stop without checking isPlaying. The
                    // result is the same as the guarded form, since stopping a silent source
                    // changes nothing.
                    case Season.Spring:
                        // Stop halts both the clip started by Play in Start and any earlier
                        // one-shots on this source, so the seasonal line is heard alone.
                        Audio.Stop();
                        Audio.PlayOneShot(sv_sp);
                        break;

                    case Season.Summer:
                        Audio.Stop();
                        Audio.PlayOneShot(sv_su);
                        break;

                    case Season.Fall:
                        Audio.Stop();
                        Audio.PlayOneShot(sv_fa);
                        break;

                    case Season.Winter:
                        Audio.Stop();
                        Audio.PlayOneShot(sv_wi);
                        break;

                    default:
                        break;
                }
            else
            {
                // A draw of 0.9 or above, including exactly 1.0 (Random.value can return it),
                // lands here, and a third draw chooses between the two daytime clips.
                random = UnityEngine.Random.value;
                // On an ordinary day each main daytime clip plays 0.1 × 0.75 = 7.5% of the time
                // and its alternative 2.5%. Example: at 03:00 a draw of 0.95 reaches here, and a
                // third draw of 0.80 (≥ 0.75) plays dv_nt.
                switch (daytime)
                {
                    // Morning and Afternoon share dv_dt as their 25% alternative.
                    case DayTime.Morning:
                        if (random < 0.75f)
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_mo);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_dt);
                        }
                        break;

                    case DayTime.Afternoon:
                        if (random < 0.75f)
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_af);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_dt);
                        }
                        break;

                    // Evening and Night share dv_nt as their 25% alternative.
                    case DayTime.Evening:
                        if (random < 0.75f)
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_ev);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_nt);
                        }
                        break;

                    case DayTime.Night:
                        if (random < 0.75f)
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_ni);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_nt);
                        }
                        break;

                    default:
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Hour bands exactly as assigned in OnMouseDown. The boundaries there use &gt; and &lt;=, so
    /// each band includes its listed first and last hour.
    /// </summary>
    private enum DayTime
    {
        Morning,  //6~11
        Afternoon,  //12~17
        Evening,   //18~23
        Night,   //0~5
    }
    /// <summary>
    /// Month bands as assigned in OnMouseDown. Winter is the only band that spans two calendar
    /// years: November, December, January.
    /// </summary>
    private enum Season
    {
        Spring,   //2~4
        Summer,   //5~7
        Fall,     //8~10
        Winter,   //11~1
    }
    /// <summary>
    /// Members are compared only by name, so their declaration order has no effect. The order of
    /// matching is set by the if/else chain in OnMouseDown, not by this list.
    /// </summary>
    private enum SpecialDate
    {
        None,
        Birthday_of_Honoka, //8.3
        Birthday_of_Kotori, //9.12
        Birthday_of_Umi,    //3.15
        Birthday_of_Eri,    //10.21
        Birthday_of_Nozomi, //6.9
        Birthday_of_Nico,   //7.22
        Birthday_of_Hanayo, //1.17
        Birthday_of_Rin,    //11.1
        Birthday_of_Maki,    //4.19
        NewYear,   //1.1
        Setsubun,  //2.3
        Valentine, //2.14
        Hinamatsuri, //3.3
        White_Valentine,//3.14
        Tango, //5.5
        Uminohi,
        Tanabata,
        Jugoya,
        Halloween,  //10.31
        Chrismas, //12.25
        Nenmatsu, //12.31
    }
}
