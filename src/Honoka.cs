/*
 * Plays a voice clip through the attached AudioSource each time this object is clicked, choosing
 * the clip from the local date, month and hour plus up to three Random.value draws. Start caches
 * the AudioSource, copies a volume from the Canvas object's UI component and starts the source's
 * own playback once. OnMouseDown then works out three classifications in a fixed order: a special
 * date where the first matching calendar rule wins, a season from the month, and a time of day
 * from the hour. It stores them in fields that only it reads. On a special date a first draw below
 * 0.25 sends control to that date's clip or pair of clips; otherwise a fresh draw picks one of
 * eight general clips, a season clip or a time-of-day clip, in bands of width 0.1.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same GameObject, a GameObject named Canvas carrying a UI component,
/// and a collider so Unity raises OnMouseDown; the public clip fields are serialized and assigned
/// in the Inspector.
/// </summary>
public class Honoka : MonoBehaviour
{
    /// <summary>
    /// Cached once in Start and used by every playback call in OnMouseDown.
    /// </summary>
    AudioSource Audio;
    /// <summary>
    /// Hour bands set in OnMouseDown: hours 6–11 are Morning, 12–17 Afternoon, 18–23 Evening, and
    /// 0–5 Night.
    /// </summary>
    private enum DayTime { Morning, Afternoon, Evening, Night };
    /// <summary>
    /// Three-month bands: February–April is Spring, May–July Summer, August–October Fall, and
    /// November, December and January Winter.
    /// </summary>
    private enum Season { Spring, Summer, Fall, Winter };
    /// <summary>
    /// Values are only compared and switched on, never cast to int, so member order need not match
    /// the order of the date checks in OnMouseDown; None means no calendar rule matched.
    /// </summary>
    private enum SpecialDate { None, Birthday_of_Honoka, Birthday_of_Kotori, Birthday_of_Umi, Birthday_of_Eri, Birthday_of_Nozomi, Birthday_of_Nico, Birthday_of_Hanayo, Birthday_of_Rin, Birthday_of_Maki, NewYear, Setsubun, Valentine, Hinamatsuri, White_Valentine, Tango, Uminohi, Tanabata, Jugoya, Halloween, Chrismas, Nenmatsu}
    /// <summary>
    /// Read from the clock once per click, so every date and hour test in that click sees the same
    /// instant and a click at midnight cannot mix two days.
    /// </summary>
    System.DateTime now;
    /// <summary>
    /// These three classification fields keep their values between clicks, but OnMouseDown
    /// overwrites all of them before reading any.
    /// </summary>
    SpecialDate specialdate;
    Season season;
    DayTime daytime;
    /// <summary>
    /// Reused for up to three successive Random.value draws within one click; each branch compares
    /// against the latest draw only.
    /// </summary>
    float random;

    /// <summary>
    /// General clips, each picked on about 10% of clicks that take the general path.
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
    /// Clips for the birthday entries of SpecialDate (bv_01 and bv_02 belong to
    /// Birthday_of_Honoka); most come as _01/_02 pairs split by a coin-flip draw, while bv_no and
    /// bv_ma are single clips.
    /// </summary>
    public AudioClip bv_01;
    public AudioClip bv_02;
    public AudioClip bv_ko_01;
    public AudioClip bv_ko_02;
    public AudioClip bv_um_01;
    public AudioClip bv_um_02;
    public AudioClip bv_er_01;
    public AudioClip bv_er_02;
    public AudioClip bv_no;
    public AudioClip bv_ni_01;
    public AudioClip bv_ni_02;
    public AudioClip bv_ha_01;
    public AudioClip bv_ha_02;
    public AudioClip bv_ri_01;
    public AudioClip bv_ri_02;
    public AudioClip bv_ma;

    /// <summary>
    /// Clips for the calendar-event entries, paired the same way; sv_tg is the only single clip in
    /// this group.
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
    public AudioClip sv_uh_01;
    public AudioClip sv_uh_02;
    public AudioClip sv_jg_01;
    public AudioClip sv_jg_02;
    public AudioClip sv_hw_01;
    public AudioClip sv_hw_02;
    public AudioClip sv_cm_01;
    public AudioClip sv_cm_02;
    public AudioClip sv_nm_01;
    public AudioClip sv_nm_02;

    /// <summary>
    /// Time-of-day clips: dv_mo, dv_af, dv_ev and dv_ni each match one DayTime value, while dv_dt
    /// is the 25% alternative for Morning and Afternoon and dv_nt for Evening and Night.
    /// </summary>
    public AudioClip dv_dt;
    public AudioClip dv_nt;
    public AudioClip dv_mo;
    public AudioClip dv_af;
    public AudioClip dv_ev;
    public AudioClip dv_ni;

    /// <summary>
    /// One clip per Season value, played when the general-path draw falls in [0.8, 0.9).
    /// </summary>
    public AudioClip sv_sp;
    public AudioClip sv_su;
    public AudioClip sv_fa;
    public AudioClip sv_wi;

    // Use this for initialization
    void Start ()
    {
        // Looked up by name when Start runs; if no object named Canvas exists, or it has no UI
        // component, reading v throws before Play is reached.
        GameObject Canvas = GameObject.Find("Canvas");
        Audio = GetComponent<AudioSource>();
        // Copied once here; this script never reads v again.
        Audio.volume = Canvas.GetComponent<UI>().v;
        // new DateTime() is DateTime.MinValue; OnMouseDown assigns now before reading it, so this
        // value never affects clip choice.
        now = new System.DateTime();
        // Starts the clip assigned to the AudioSource itself; a click that finds isPlaying true
        // stops the source before starting its own one-shot.
        Audio.Play();
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Unity calls this when the mouse button goes down over this object's collider. All three
    /// classifications run on every click, even though season and daytime are only read on the
    /// general path.
    /// </summary>
    void OnMouseDown()
    {
        // DateTime.Now is local time, so the date and hour rules follow the device clock and time
        // zone.
        now = System.DateTime.Now;
        // The chain is first-match-wins, so order settles overlaps. For example, July 22 lies
        // inside the Uminohi Monday window (15–22), but the Birthday_of_Nico test runs earlier and
        // takes it. Likewise, a day already claimed by an earlier rule can never become Jugoya.
        if (now.Month == 8 && now.Day == 3)
        {
            specialdate = SpecialDate.Birthday_of_Honoka;
        }
        else if (now.Month == 9 && now.Day == 12)
        {
            specialdate = SpecialDate.Birthday_of_Kotori;
        }
        else if (now.Month == 3 && now.Day == 15)
        {
            specialdate = SpecialDate.Birthday_of_Umi;
        }
        else if (now.Month == 1 && now.Day == 17)
        {
            // Hanayo's January 17 rule comes before NewYear's January 1; the dates never coincide,
            // so this order changes nothing.
            specialdate = SpecialDate.Birthday_of_Hanayo;
        }
        else if (now.Month == 11 && now.Day == 1)
        {
            specialdate = SpecialDate.Birthday_of_Rin;
        }
        else if (now.Month == 4 && now.Day == 19)
        {
            specialdate = SpecialDate.Birthday_of_Maki;
        }
        else if (now.Month == 10 && now.Day == 21)
        {
            specialdate = SpecialDate.Birthday_of_Eri;
        }
        else if (now.Month == 6 && now.Day == 9)
        {
            specialdate = SpecialDate.Birthday_of_Nozomi;
        }
        else if (now.Month == 7 && now.Day == 22)
        {
            specialdate = SpecialDate.Birthday_of_Nico;
        }
        else if (now.Month == 1 && now.Day == 1)
        {
            // No birthday rule above uses January 1, so NewYear is always reached on that day.
            specialdate = SpecialDate.NewYear;
        }
        else if (now.Month == 2 && now.Day == 3)
        {
            specialdate = SpecialDate.Setsubun;
        }
        else if (now.Month == 2 && now.Day == 14)
        {
            specialdate = SpecialDate.Valentine;
        }
        else if (now.Month == 3 && now.Day == 3)
        {
            // Neither March 3 nor March 14 clashes with Umi's March 15 rule, so the earlier
            // birthday test never hides Hinamatsuri or White_Valentine.
            specialdate = SpecialDate.Hinamatsuri;
        }
        else if (now.Month == 3 && now.Day == 14)
        {
            specialdate = SpecialDate.White_Valentine;
        }
        else if (now.Month == 5 && now.Day == 5)
        {
            specialdate = SpecialDate.Tango;
        }
        else if (now.Month == 7 && now.Day == 7)
        {
            specialdate = SpecialDate.Tanabata;
        }
        else if (now.Month == 7 && now.DayOfWeek == System.DayOfWeek.Monday && now.Day <= 22 && now.Day >= 15)
        {
            // Matches a Monday from July 15 to 22 inclusive. The window is eight days long, so
            // when the 15th is a Monday the 22nd is too; only the 15th ends here, because the Nico
            // rule above has already taken the 22nd.
            specialdate = SpecialDate.Uminohi;
        }
        else if (LunarCalendar.IsJugoya(now))
        {
            // Decided by LunarCalendar.IsJugoya for the same instant, and only after every
            // fixed-date rule above has failed; if it returns true on October 31, December 25 or
            // December 31, those later rules are never reached.
            specialdate = SpecialDate.Jugoya;
        }
        else if (now.Month == 10 && now.Day == 31)
        {
            specialdate = SpecialDate.Halloween;
        }
        else if (now.Month == 12 && now.Day == 25)
        {
            specialdate = SpecialDate.Chrismas;
        }
        else if (now.Month == 12 && now.Day == 31)
        {
            specialdate = SpecialDate.Nenmatsu;
        }
        else
        {
            // With None, the gate below sends every click straight to the general path, whatever
            // the first draw is.
            specialdate = SpecialDate.None;
        }
        // Example: month 1 fails the 2–4, 5–7 and 8–10 tests and lands in Winter, as do months 11
        // and 12.
        if (now.Month >= 2 && now.Month <= 4)
        {
            season = Season.Spring;
        }
        else if (now.Month >= 5 && now.Month <= 7)
        {
            season = Season.Summer;
        }
        else if (now.Month >= 8 && now.Month <= 10)
        {
            season = Season.Fall;
        }
        else
        {
            season = Season.Winter;
        }
        // DateTime.Hour runs from 0 to 23, so the final else covers hours 0–5 only; 05:59 has Hour
        // 5 and is Night, 06:00 is Morning, and 17:59 is still Afternoon.
        if (now.Hour > 5 && now.Hour <= 11)
        {
            daytime = DayTime.Morning;
        }
        else if (now.Hour > 11 && now.Hour <= 17)
        {
            daytime = DayTime.Afternoon;
        }
        else if (now.Hour > 17 && now.Hour <= 23)
        {
            daytime = DayTime.Evening;
        }
        else
        {
            daytime = DayTime.Night;
        }
        // First draw, used only as the gate below; Random.value lies in [0, 1].
        random = Random.value;
        // On a special date, about one click in four plays that date's content; the other three
        // quarters, and every click on a None day, fall through to the general path.
        if (random < 0.25f && specialdate != SpecialDate.None)
        {
            // A fresh draw keeps the pair choice independent of the gate: a value below 0.5 plays
            // the _01 clip, otherwise the _02 clip.
            random = Random.value;
            // None cannot reach this switch because the gate excludes it, so every reachable value
            // has a case and no default is needed.
            switch (specialdate)
            {
                case SpecialDate.Birthday_of_Honoka:
                    if (random < 0.5f)
                    {
                        // If the source reports that it is playing, it is stopped first and then
                        // the one-shot starts; if it is idle, the one-shot starts directly. The
                        // same two-way pattern repeats for every special and general clip below.
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Kotori:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ko_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ko_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ko_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ko_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Umi:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_um_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_um_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_um_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_um_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Hanayo:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ha_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ha_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ha_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ha_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Rin:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ri_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ri_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ri_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ri_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Maki:
                    // Single clip: the second draw is ignored, so bv_ma plays on every
                    // special-path click for this date.
                    if (!Audio.isPlaying)
                    {
                        Audio.PlayOneShot(bv_ma);
                    }
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_ma);
                    }
                    break;
                case SpecialDate.Birthday_of_Eri:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_er_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_er_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_er_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_er_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Nozomi:
                    // Also a single clip: bv_no plays whatever the second draw was.
                    if (!Audio.isPlaying)
                    {
                        Audio.PlayOneShot(bv_no);
                    }
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(bv_no);
                    }
                    break;
                case SpecialDate.Birthday_of_Nico:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ni_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ni_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ni_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ni_02);
                        }
                    }
                    break;
                case SpecialDate.NewYear:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_ny_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_ny_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_ny_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_ny_02);
                        }
                    }
                    break;
                case SpecialDate.Setsubun:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_sb_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_sb_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_sb_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_sb_02);
                        }
                    }
                    break;
                case SpecialDate.Valentine:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_v_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_v_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_v_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_v_02);
                        }
                    }
                    break;
                case SpecialDate.Hinamatsuri:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_hm_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hm_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_hm_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hm_02);
                        }
                    }
                    break;
                case SpecialDate.White_Valentine:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_wv_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_wv_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_wv_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_wv_02);
                        }
                    }
                    break;
                case SpecialDate.Tango:
                    // The only event with one clip; sv_tg plays regardless of the second draw.
                    if (!Audio.isPlaying)
                    {
                        Audio.PlayOneShot(sv_tg);
                    }
                    else
                    {
                        Audio.Stop();
                        Audio.PlayOneShot(sv_tg);
                    }
                    break;
                case SpecialDate.Uminohi:
                    // Reached only on the Monday matched by the July 15–22 rule; as shown above,
                    // never on July 22.
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_uh_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_uh_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_uh_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_uh_02);
                        }
                    }
                    break;
                case SpecialDate.Tanabata:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_tb_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_tb_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_tb_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_tb_02);
                        }
                    }
                    break;
                case SpecialDate.Jugoya:
                    // Reached only when IsJugoya returned true and no earlier fixed-date rule
                    // matched.
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_jg_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_jg_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_jg_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_jg_02);
                        }
                    }
                    break;
                case SpecialDate.Halloween:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_hw_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hw_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_hw_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hw_02);
                        }
                    }
                    break;
                case SpecialDate.Chrismas:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_cm_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_cm_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_cm_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_cm_02);
                        }
                    }
                    break;
                case SpecialDate.Nenmatsu:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_nm_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_nm_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(sv_nm_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(sv_nm_02);
                        }
                    }
                    break;
            }
        }
        else
        {
            // New draw for the general path, split into ten bands of width 0.1: [0, 0.1) plays
            // nv_01, and so on up to [0.7, 0.8) for nv_08; then [0.8, 0.9) plays the season clip
            // and [0.9, 1] the time-of-day clip.
            random = Random.value;
            // Worked example: a draw of 0.43 fails the tests below 0.1 through below 0.4 and plays
            // nv_05 at the below-0.5 test.
            if (random < 0.1f)
            {
                if (!Audio.isPlaying)
                {
                    Audio.PlayOneShot(nv_01);
                }
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_01);
                }
            }
            else if (random < 0.2f)
            {
                if (!Audio.isPlaying)
                {
                    Audio.PlayOneShot(nv_02);
                }
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_02);
                }
            }
            else if (random < 0.3f)
            {
                if (!Audio.isPlaying)
                {
                    Audio.PlayOneShot(nv_03);
                }
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_03);
                }
            }
            else if (random < 0.4f)
            {
                if (!Audio.isPlaying)
                {
                    Audio.PlayOneShot(nv_04);
                }
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_04);
                }
            }
            else if (random < 0.5f)
            {
                if (!Audio.isPlaying)
                {
                    Audio.PlayOneShot(nv_05);
                }
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_05);
                }
            }
            else if (random < 0.6f)
            {
                if (!Audio.isPlaying)
                {
                    Audio.PlayOneShot(nv_06);
                }
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_06);
                }
            }
            else if (random < 0.7f)
            {
                if (!Audio.isPlaying)
                {
                    Audio.PlayOneShot(nv_07);
                }
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_07);
                }
            }
            else if (random < 0.8f)
            {
                if (!Audio.isPlaying)
                {
                    Audio.PlayOneShot(nv_08);
                }
                else
                {
                    Audio.Stop();
                    Audio.PlayOneShot(nv_08);
                }
            }
            else if (random < 0.9f)
            {
                // Uses the season worked out on this click; all four Season values have a case, so
                // this band always plays a clip.
                switch (season)
                {
                    case Season.Spring:
                        // In this band and the time-of-day band, Stop is called without first
                        // checking isPlaying.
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
                }
            }
            else
            {
                // A third draw chooses between the clip for the current band (below 0.75) and the
                // shared clip. For a morning click on the general path, dv_mo therefore plays with
                // chance 0.1 × 0.75 = 7.5% and dv_dt with 2.5%.
                random = Random.value;
                switch (daytime)
                {
                    case DayTime.Morning:
                        if (random < 0.75f)
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_mo);
                        }
                        else
                        {
                            // dv_dt is the shared alternative for both Morning and Afternoon.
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
                    case DayTime.Evening:
                        if (random < 0.75f)
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_ev);
                        }
                        else
                        {
                            Audio.Stop();
                            // dv_nt is the shared alternative for both Evening and Night.
                            Audio.PlayOneShot(dv_nt);
                        }
                        break;
                    case DayTime.Night:
                        // Night is the else branch of the hour tests, covering hours 0–5.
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
                }
            }
        }
    }
}
