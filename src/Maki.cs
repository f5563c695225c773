/*
 * Plays a voice clip through the attached AudioSource when the object is clicked, choosing the
 * clip from the local clock and Unity's random generator. Start caches the AudioSource, copies a
 * volume from the UI component on the object named Canvas, and starts the source's own clip. On
 * each click, OnMouseDown reads the current time once and sorts it into a special date, a season
 * and a time of day. It then makes a fresh random draw for each decision: whether to use a
 * special-date clip, which variant to play, and which everyday, seasonal or time-of-day clip to
 * play otherwise. All clips are fields assigned in the Inspector.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on the same GameObject, since Start fetches it with GetComponent and every
/// playback goes through it. Unity only calls OnMouseDown when the object has a collider the
/// pointer can hit.
/// </summary>
public class Maki : MonoBehaviour
{
    /// <summary>
    /// Cached in Start. OnMouseDown uses it without a null check, so clicks depend on Start having
    /// found the component.
    /// </summary>
    private AudioSource Audio;
    /// <summary>
    /// Start stores the default DateTime here. Each click overwrites it with DateTime.Now, in local
    /// time, before anything reads it.
    /// </summary>
    private System.DateTime now;
    /// <summary>
    /// Reused for several independent draws per click. Each decision overwrites it with a new
    /// Random.value rather than reusing the previous draw, so the gate draw does not skew which
    /// variant or band is chosen.
    /// </summary>
    private float random;

    // 日常
    public AudioClip nv_01;
    /// <summary>
    /// nv_01 to nv_08 form the everyday pool. On the normal path each owns one 0.1-wide band of [0,
    /// 0.8), so each plays on about a tenth of normal-path clicks.
    /// </summary>
    public AudioClip nv_02;
    public AudioClip nv_03;
    public AudioClip nv_04;
    public AudioClip nv_05;
    public AudioClip nv_06;
    public AudioClip nv_07;
    public AudioClip nv_08;

    // 誕生日
    public AudioClip bv_01; // Maki Birthday
    /// <summary>
    /// Most birthdays have an _01 and an _02 variant, chosen 50/50. The Maki and Nozomi birthdays
    /// have one clip each (bv_01 and bv_no), so the variant draw has no effect on them.
    /// </summary>
    public AudioClip bv_ho_01; // Honoka Birthday
    public AudioClip bv_ho_02; // Honoka Birthday
    public AudioClip bv_um_01; // Umi Birthday
    public AudioClip bv_um_02; // Umi Birthday
    public AudioClip bv_er_01; // Eri Birthday
    public AudioClip bv_er_02; // Eri Birthday
    public AudioClip bv_no; // Nozomi Birthday
    public AudioClip bv_ni_01; // Nico Birthday
    public AudioClip bv_ni_02; // Nico Birthday
    public AudioClip bv_ha_01; // Hanayo Birthday
    public AudioClip bv_ha_02; // Hanayo Birthday
    public AudioClip bv_ri_01; // Rin Birthday
    public AudioClip bv_ri_02; // Rin Birthday
    public AudioClip bv_ko_01; // Kotori Birthday
    public AudioClip bv_ko_02; // Kotori Birthday

    // 季節
    public AudioClip sv_ny_01; // New Year
    /// <summary>
    /// Event clips come in _01/_02 pairs, picked by whether a second draw is below 0.5.
    /// </summary>
    public AudioClip sv_ny_02; // New Year

    public AudioClip sv_sb_01; // Setsubun
    public AudioClip sv_sb_02; // Setsubun

    public AudioClip sv_v_01; // Valentine
    public AudioClip sv_v_02; // Valentine

    public AudioClip sv_hm_01; // Hinamatsuri
    public AudioClip sv_hm_02; // Hinamatsuri

    public AudioClip sv_wv_01; // White Valentine
    public AudioClip sv_wv_02; // White Valentine

    /// <summary>
    /// This is the only clip for SpecialDate.Tango, so that day's special path ignores the variant
    /// draw.
    /// </summary>
    public AudioClip sv_tg;

    public AudioClip sv_tb_01; // Tanabata
    public AudioClip sv_tb_02; // Tanabata

    public AudioClip sv_jg_01; // Jugoya
    public AudioClip sv_jg_02; // Jugoya

    /// <summary>
    /// Variant pair selected by SpecialDate.Halloween.
    /// </summary>
    public AudioClip sv_hw_01;
    public AudioClip sv_hw_02;

    public AudioClip sv_cm_01; // Chrismas
    public AudioClip sv_cm_02; // Chrismas

    public AudioClip sv_nm_01; // New Year Eve
    public AudioClip sv_nm_02; // New Year Eve

    // 時間
    public AudioClip dv_dt;

    /// <summary>
    /// dv_mo, dv_af, dv_ev and dv_ni each belong to one time slot and play on 75% of time-of-day
    /// picks in that slot. dv_dt is the shared 25% alternative for Morning and Afternoon, and dv_nt
    /// is the shared alternative for Evening and Night.
    /// </summary>
    public AudioClip dv_nt;

    public AudioClip dv_mo;

    public AudioClip dv_af;

    public AudioClip dv_ev;

    public AudioClip dv_ni;

    // 季節
    public AudioClip sv_sp;

    /// <summary>
    /// There is one clip per Season value. The normal path plays the current season's clip when its
    /// draw lands in [0.8, 0.9).
    /// </summary>
    public AudioClip sv_su;

    public AudioClip sv_fa;

    public AudioClip sv_wi;

    /// <summary>
    /// OnMouseDown derives this value from DateTime.Hour using a strict lower bound and an
    /// inclusive upper bound. So hour 5 is Night and hour 6 is Morning.
    /// </summary>
    private enum DayTime
    {
        Morning = 0, // 06:00 ~ 11:59
        Afternoon = 1,   // 12:00 ~ 17:59
        Evening = 2,   // 18:00 ~ 23:59
        Night = 3   // 00:00 ~ 05:59
    }

    /// <summary>
    /// Assigned from the month alone. Months 2–4, 5–7 and 8–10 map to the first three values, and
    /// months 11, 12 and 1 fall through to Winter, which is why Winter spans the year boundary.
    /// </summary>
    private enum Season
    {
        Spring = 0,   // 2/1 ~ 4/30
        Summer = 1,   // 5/1 ~ 7/31
        Fall = 2, // 8/1 ~ 10/31
        Winter = 3,  // 11/1 ~ 12/31 or 1/1 ~ 1/31
    }

    /// <summary>
    /// Declaration order does not decide precedence. OnMouseDown tests dates in its own if-chain
    /// order and takes the first match. Jugoya has no fixed month and day; LunarCalendar.IsJugoya
    /// decides it from the click time.
    /// </summary>
    private enum SpecialDate
    {
        None = 0,
        Birthday_of_Honoka = 1,    // 8/3
        Birthday_of_Kotori = 2,    // 9/12
        Birthday_of_Umi = 3,   // 3/15
        Birthday_of_Eri = 4,   // 10/21
        Birthday_of_Nozomi = 5,    // 6/9
        Birthday_of_Nico = 6,  // 7/22
        Birthday_of_Hanayo = 7,    // 1/17
        Birthday_of_Rin = 8,   // 11/1
        Birthday_of_Maki = 9,  // 4/19
        NewYear = 10,    // 1/1
        Setsubun = 11,   // 2/3
        Valentine = 12,  // 2/14
        Hinamatsuri = 13,    // 3/3
        White_Valentine = 14,  // 3/14
        Tango = 15,    // 5/5
        Uminohi = 16,
        Tanabata = 17,   // 7/7
        Jugoya = 18,
        Halloween = 19,    // 10/31
        Chrismas = 20, // 12/25
        Nenmatsu = 21 // 12/31
    }

    /// <summary>
    /// All three are recomputed at the top of every click. Each classification ends in an
    /// unconditional else, so no value from an earlier click carries into the next choice.
    /// </summary>
    SpecialDate specialdate;
    Season season;
    DayTime daytime;

    /// <summary>
    /// Runs once when the component starts. An object named Canvas must exist and carry a UI
    /// component, because the results of GameObject.Find and GetComponent are dereferenced
    /// directly. Play starts whatever clip is set on the AudioSource itself, which is separate from
    /// the clip fields used on click.
    /// </summary>
    void Start()
    {
        GameObject canvas = GameObject.Find("Canvas");
        Audio = GetComponent<AudioSource>();
        Audio.volume = canvas.GetComponent<UI>().v;
        now = new System.DateTime();
        Audio.Play();
    }

    /// <summary>
    /// Empty; all the behaviour happens in the click handler.
    /// </summary>
    void Update()
    {
        
    }

    // OnMouseDown関数はマウスクリック時に呼ばれる
    void OnMouseDown()
    {
        // Reading the time once means the date, season and hour tests below all see the same
        // instant, even at midnight. Example: a click on 15 March at 05:30 matches
        // Birthday_of_Umi, falls in Season Spring because month 3 is in 2–4, and is DayTime Night
        // because hour 5 fails the > 5 test.
        now = System.DateTime.Now;
        // Every fixed date in this chain is distinct, but Jugoya moves and can fall on a birthday
        // (12 September 2030). An entry that shares a month and day with an earlier one is not
        // selected that day, because the first match wins.
        if (now.Month == 8 && now.Day == 3) // Honoka
        {
            specialdate = SpecialDate.Birthday_of_Honoka;
        }
        else if (now.Month == 9 && now.Day == 12) // Kotori
        {
            specialdate = SpecialDate.Birthday_of_Kotori;
        }
        else if (now.Month == 3 && now.Day == 15) // Umi
        {
            specialdate = SpecialDate.Birthday_of_Umi;
        }
        else if (now.Month == 1 && now.Day == 17) // Hanayo
        {
            specialdate = SpecialDate.Birthday_of_Hanayo;
        }
        else if (now.Month == 11 && now.Day == 1) // Rin
        {
            specialdate = SpecialDate.Birthday_of_Rin;
        }
        else if (now.Month == 4 && now.Day == 19) // Maki
        {
            specialdate = SpecialDate.Birthday_of_Maki;
        }
        else if (now.Month == 10 && now.Day == 21) // Eri
        {
            specialdate = SpecialDate.Birthday_of_Eri;
        }
        else if (now.Month == 6 && now.Day == 9) // Nozomi
        {
            specialdate = SpecialDate.Birthday_of_Nozomi;
        }
        else if (now.Month == 7 && now.Day == 22) // Nico
        {
            specialdate = SpecialDate.Birthday_of_Nico;
        }
        else if (now.Month == 1 && now.Day == 1) // NewYear
        {
            specialdate = SpecialDate.NewYear;
        }
        else if (now.Month == 2 && now.Day == 3) // Setsubun
        {
            specialdate = SpecialDate.Setsubun;
        }
        else if (now.Month == 2 && now.Day == 14) // Valentine
        {
            specialdate = SpecialDate.Valentine;
        }
        else if (now.Month == 3 && now.Day == 3) // Hinamatsuri
        {
            specialdate = SpecialDate.Hinamatsuri;
        }
        else if (now.Month == 3 && now.Day == 14) // White Valentine
        {
            specialdate = SpecialDate.White_Valentine;
        }
        else if (now.Month == 5 && now.Day == 5) // Tango
        {
            specialdate = SpecialDate.Tango;
        }
        else if (now.Month == 7 && now.Day == 7) // Tanabata
        {
            specialdate = SpecialDate.Tanabata;
        }
        else if (LunarCalendar.IsJugoya(now)) // Jugoya
        {
            specialdate = SpecialDate.Jugoya;
        }
        else if (now.Month == 10 && now.Day == 31) // Halloween
        {
            specialdate = SpecialDate.Halloween;
        }
        else if (now.Month == 12 && now.Day == 25) // Chrismas
        {
            specialdate = SpecialDate.Chrismas;
        }
        else if (now.Month == 12 && now.Day == 31) // NewYearEve
        {
            specialdate = SpecialDate.Nenmatsu;
        }
        else specialdate = SpecialDate.None;

        /* SEASON SETTING */
        if (now.Month >= 2 && now.Month <= 4) season = Season.Spring;
        else if (now.Month >= 5 && now.Month <= 7) season = Season.Summer;
        else if (now.Month >= 8 && now.Month <= 10) season = Season.Fall;
        else season = Season.Winter;

        /* DAYTIME SETTING */
        if (now.Hour > 5 && now.Hour <= 11) daytime = DayTime.Morning;
        else if (now.Hour > 11 && now.Hour <= 17) daytime = DayTime.Afternoon;
        else if (now.Hour > 17 && now.Hour <= 23) daytime = DayTime.Evening;
        else daytime = DayTime.Night;

        // Gate draw. Only when a special date was found can a value below 0.25 take the special
        // path. On such a day about one click in four plays a special clip and the rest fall
        // through to the normal path; on other days the normal path always runs.
        random = Random.value;
        if (random < 0.25 && specialdate != SpecialDate.None)
        {
            // Fresh draw for the variant: below 0.5 plays _01, otherwise _02. On a two-clip date,
            // each variant therefore plays on about 12.5% of clicks.
            random = Random.value;
            // None never reaches this switch because the gate excludes it. Any enum value with no
            // case here plays nothing on that click.
            switch (specialdate)
            {
                case SpecialDate.Birthday_of_Honoka:
                    if (random < 0.5)
                    {
                        // Every branch plays the chosen clip with PlayOneShot. The isPlaying test
                        // only decides whether Stop is called first, which halts the source's
                        // current playback before the new clip starts.
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ho_01);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ho_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ho_02);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ho_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Kotori:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ko_01);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ko_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ko_02);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ko_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Umi:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_um_01);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_um_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_um_02);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_um_02); }
                    } 
                    break;
                case SpecialDate.Birthday_of_Hanayo:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ha_01);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ha_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ha_02);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ha_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Rin:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ri_01);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ri_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ri_02);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ri_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Maki:
                    // Single Maki birthday clip; the variant draw above is ignored here.
                    if (Audio.isPlaying == false) Audio.PlayOneShot(bv_01);
                    else { Audio.Stop(); Audio.PlayOneShot(bv_01); }
                    break;
                case SpecialDate.Birthday_of_Eri:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_er_01);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_er_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_er_02);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_er_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Nozomi:
                    // Nozomi's birthday has one clip, so both halves of the variant draw play
                    // bv_no.
                    if (Audio.isPlaying == false) Audio.PlayOneShot(bv_no);
                    else { Audio.Stop(); Audio.PlayOneShot(bv_no); }
                    break;
                case SpecialDate.Birthday_of_Nico:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ni_01);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ni_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(bv_ni_02);
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ni_02); }
                    }
                    break;
                case SpecialDate.NewYear:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_ny_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_ny_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_ny_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_ny_02); }
                    }
                    break;
                case SpecialDate.Setsubun:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_sb_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_sb_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_sb_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_sb_02); }
                    }
                    break;
                case SpecialDate.Valentine:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_v_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_v_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_v_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_v_02); }
                    } 
                    break;
                case SpecialDate.Hinamatsuri:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_hm_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_hm_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_hm_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_hm_02); }
                    } 
                    break;
                case SpecialDate.White_Valentine:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_wv_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_wv_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_wv_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_wv_02); }
                    }
                    break;
                case SpecialDate.Tango:
                    // Tango likewise plays sv_tg whatever the variant draw was.
                    if (Audio.isPlaying == false) Audio.PlayOneShot(sv_tg);
                    else { Audio.Stop(); Audio.PlayOneShot(sv_tg); }
                    break;
                case SpecialDate.Tanabata:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_tb_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_tb_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_tb_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_tb_02); }
                    }
                    break;
                // Reached only when LunarCalendar.IsJugoya matched and no earlier fixed date in
                // the chain did.
                case SpecialDate.Jugoya:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_jg_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_jg_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_jg_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_jg_02); }
                    }
                    break;
                case SpecialDate.Halloween:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_hw_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_hw_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_hw_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_hw_02); }
                    }
                    break;
                case SpecialDate.Chrismas:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_cm_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_cm_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_cm_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_cm_02); }
                    }
                    break;
                case SpecialDate.Nenmatsu:
                    if (random < 0.5)
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_nm_01);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_nm_01); }
                    }
                    else
                    {
                        if (Audio.isPlaying == false) Audio.PlayOneShot(sv_nm_02);
                        else { Audio.Stop(); Audio.PlayOneShot(sv_nm_02); }
                    }
                    break;
            }
        }
        else
        {
            // Normal path: a fresh draw is split into ten bands of width 0.1. For example, 0.43
            // fails the tests from < 0.1 through < 0.4 and passes < 0.5, so nv_05 plays. A draw of
            // 0.85 reaches the season clip, and 0.95 reaches the time-of-day clip.
            random = Random.value;
            if (random < 0.1)
            {
                if (Audio.isPlaying == false) Audio.PlayOneShot(nv_01);
                else { Audio.Stop(); Audio.PlayOneShot(nv_01); }
            }
            else if (random < 0.2)
            {
                if (Audio.isPlaying == false) Audio.PlayOneShot(nv_02);
                else { Audio.Stop(); Audio.PlayOneShot(nv_02); }
            }
            else if (random < 0.3)
            {
                if (Audio.isPlaying == false) Audio.PlayOneShot(nv_03);
                else { Audio.Stop(); Audio.PlayOneShot(nv_03); }
            }
            else if (random < 0.4)
            {
                if (Audio.isPlaying == false) Audio.PlayOneShot(nv_04);
                else { Audio.Stop(); Audio.PlayOneShot(nv_04); }
            }
            else if (random < 0.5)
            {
                if (Audio.isPlaying == false) Audio.PlayOneShot(nv_05);
                else { Audio.Stop(); Audio.PlayOneShot(nv_05); }
            }
            else if (random < 0.6)
            {
                if (Audio.isPlaying == false) Audio.PlayOneShot(nv_06);
                else { Audio.Stop(); Audio.PlayOneShot(nv_06); }
            }
            else if (random < 0.7)
            {
                if (Audio.isPlaying == false) Audio.PlayOneShot(nv_07);
                else { Audio.Stop(); Audio.PlayOneShot(nv_07); }
            }
            else if (random < 0.8)
            {
                if (Audio.isPlaying == false) Audio.PlayOneShot(nv_08);
                else { Audio.Stop(); Audio.PlayOneShot(nv_08); }
            }
            else if (random < 0.9)
            {
                // Unlike the branches above, this calls Stop without testing isPlaying before
                // playing the season's clip.
                switch (season)
                {
                    case Season.Spring:
                        Audio.Stop(); Audio.PlayOneShot(sv_sp);
                        break;
                    case Season.Summer:
                        Audio.Stop(); Audio.PlayOneShot(sv_su);
                        break;
                    case Season.Fall:
                        Audio.Stop(); Audio.PlayOneShot(sv_fa);
                        break;
                    case Season.Winter:
                        Audio.Stop(); Audio.PlayOneShot(sv_wi);
                        break;
                }
            }
            else
            {
                // Third draw on this path: below 0.75 plays the slot's own clip, otherwise the
                // shared one. For example, 0.8 in the Evening slot plays dv_nt. Stop is again
                // called unconditionally, as in the season branch.
                random = Random.value;
                switch (daytime)
                {
                    case DayTime.Morning:
                        if (random < 0.75)
                        {
                            Audio.Stop(); Audio.PlayOneShot(dv_mo);
                        }
                        else
                        {
                            Audio.Stop(); Audio.PlayOneShot(dv_dt);
                        }
                        break;
                    case DayTime.Afternoon:
                        if (random < 0.75)
                        {
                            Audio.Stop(); Audio.PlayOneShot(dv_af);
                        }
                        else
                        {
                            Audio.Stop(); Audio.PlayOneShot(dv_dt);
                        }
                        break;
                    case DayTime.Evening:
                        if (random < 0.75)
                        {
                            Audio.Stop(); Audio.PlayOneShot(dv_ev);
                        }
                        else
                        {
                            Audio.Stop(); Audio.PlayOneShot(dv_nt);
                        }
                        break;
                    // Night shares dv_nt with Evening. Hours 0–5 land here because the first hour
                    // test requires a value above 5.
                    case DayTime.Night:
                        if (random < 0.75)
                        {
                            Audio.Stop(); Audio.PlayOneShot(dv_ni);
                        }
                        else
                        {
                            Audio.Stop(); Audio.PlayOneShot(dv_nt);
                        }
                        break;
                }
            }
        }
    }
}
