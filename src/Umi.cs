/*
 * Plays one voice clip each time the object is clicked, choosing it from the local date and hour
 * and from Unity random draws. Start reads a volume from the UI component on the object named
 * "Canvas" and starts the source's own clip. OnMouseDown then sorts the current time into a
 * special date, a season and a time of day, stores them in fields, and uses them to pick one of
 * the Inspector-assigned clips. On a recognised special date a quarter of clicks play a date clip.
 * Every other click goes to a tiered pick among eight general clips, a seasonal clip and a
 * time-of-day clip, and all sound goes through one AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs an AudioSource on the same GameObject, plus a collider so Unity delivers OnMouseDown; the
/// click handler relies on Start having already fetched the source.
/// </summary>
public class Umi : MonoBehaviour
{
    /// <summary>
    /// Fetched once in Start and used for every playback; each click calls Stop and PlayOneShot on
    /// it to replace whatever it is sounding.
    /// </summary>
    AudioSource Audio;
    /// <summary>
    /// Overwritten with the local clock at the top of every click, so the sorting always reflects
    /// the moment of the click, not the moment the scene loaded.
    /// </summary>
    System.DateTime now = new System.DateTime();
    /// <summary>
    /// Scratch value reused for up to three draws per click: the first chooses between the
    /// special-date and general branches, and later draws pick a clip within the chosen branch.
    /// </summary>
    float random;
    /// <summary>
    /// Assigned in the Inspector. nv_01 to nv_08 are the eight equally weighted general clips. The
    /// bv_ clips serve the birthday entries, two per date, except bv_no and bv_ma, which are the
    /// only clip for their date; bv_01 and bv_02 serve Birthday_of_Umi.
    /// </summary>
    public AudioClip nv_01, nv_02, nv_03, nv_04, nv_05, nv_06, nv_07, nv_08, bv_01, bv_02,bv_ho_01, bv_ho_02, bv_ko_01, bv_ko_02, bv_er_01, bv_er_02, bv_no, bv_ni_01, bv_ni_02, bv_ha_01, bv_ha_02, bv_ri_01, bv_ri_02, bv_ma;
    /// <summary>
    /// Clips for the non-birthday special dates, paired as _01 and _02 and chosen by a coin flip;
    /// sv_tg has no partner and always plays on Tango.
    /// </summary>
    public AudioClip sv_ny_01, sv_ny_02, sv_sb_01, sv_sb_02, sv_v_01, sv_v_02, sv_hm_01, sv_hm_02, sv_wv_01, sv_wv_02, sv_tg, sv_tb_01, sv_tb_02, sv_uh_01, sv_uh_02, sv_jg_01, sv_jg_02, sv_hw_01, sv_hw_02, sv_cm_01, sv_cm_02, sv_nm_01, sv_nm_02;
    /// <summary>
    /// dv_mo, dv_af, dv_ev and dv_ni are the time-of-day clips. dv_dt is the shared alternate for
    /// Morning and Afternoon, and dv_nt for Evening and Night. sv_sp, sv_su, sv_fa and sv_wi are
    /// the one seasonal clip per Season.
    /// </summary>
    public AudioClip dv_dt, dv_nt, dv_mo, dv_af, dv_ev, dv_ni, sv_sp, sv_su, sv_fa, sv_wi;
    /// <summary>
    /// The three fields below are written on each click before they are read, so between clicks
    /// they only hold the last click's result; specialdate starts as None, the enum's zero value.
    /// </summary>
    SpecialDate specialdate;
    Season season;
    DayTime daytime;

    /// <summary>
    /// Set per click from the hour; Morning and Afternoon share one alternate clip, and Evening and
    /// Night share another.
    /// </summary>
    enum DayTime
    {
        Morning, Afternoon, Evening, Night
    }

    /// <summary>
    /// Set by month in OnMouseDown and read only in the seasonal tier, where each member maps to
    /// exactly one seasonal clip.
    /// </summary>
    enum Season
    {
        Spring, Summer, Fall, Winter
    }

    /// <summary>
    /// Values matter only to the switch in OnMouseDown; every member except None has its own case
    /// there, and None keeps the click in the general branch.
    /// </summary>
    enum SpecialDate
    {
        None,
        Birthday_of_Honoka,
        Birthday_of_Kotori,
        Birthday_of_Umi,
        Birthday_of_Eri,
        Birthday_of_Nozomi,
        Birthday_of_Nico,
        Birthday_of_Hanayo,
        Birthday_of_Rin,
        Birthday_of_Maki,
        NewYear,
        Setsubun,
        Valentine,
        Hinamatsuri,
        White_Valentine,
        Tango,
        Uminohi,
        Tanabata,
        Jugoya,
        Halloween,
        Chrismas,
        Nenmatsu
    }

    /// <summary>
    /// Runs once before any click can be handled, so Audio and its volume are ready for
    /// OnMouseDown.
    /// </summary>
    void Start()
    {
        // Looked up by name; if no object is named "Canvas" or it lacks a UI component, the volume
        // line below throws and Audio.Play is never reached.
        GameObject canvas = GameObject.Find("Canvas");
        Audio = GetComponent<AudioSource>();
        // The float is copied once here, so later changes to the UI value do not reach this source
        // unless something else sets the volume again.
        Audio.volume = canvas.GetComponent<UI>().v;
        // Placeholder until the first click; OnMouseDown replaces it with DateTime.Now before any
        // use.
        now = new System.DateTime();
        // Plays the clip set on the AudioSource component itself, which is none of the public clip
        // fields; a click while it is still sounding stops it.
        Audio.Play();
    }
    /// <summary>
    /// Empty; all the work is driven by OnMouseDown.
    /// </summary>
    void Update()
    {      
    }

    /// <summary>
    /// Called by Unity when the mouse button goes down over this object's collider. Each call
    /// re-sorts the current time, then makes two or three random draws and plays exactly one clip.
    /// Example: on a birthday with two clips, each birthday clip plays with a 0.25 × 0.5 = 12.5%
    /// chance and each general clip with 0.75 × 0.1 = 7.5%; on an ordinary day each general clip
    /// gets 10%.
    /// </summary>
    private void OnMouseDown()
    {
        // Local time, so the dates and hour bands follow the device's clock and time zone.
        now = System.DateTime.Now;
        // The first match wins. Each fixed date below is distinct, so order only matters where a
        // rule spans several days, as the July Monday and Jugoya checks further down do.
        if(now.Month==8&&now.Day==3)
        {
            // Only month and day are compared, so each fixed date repeats every year regardless of
            // the year value.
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
        else if (now.Month == 7 && now.DayOfWeek== System.DayOfWeek.Monday && now.Day<=22 && now.Day >= 15)
        {
            specialdate = SpecialDate.Uminohi;
        }
        else if (LunarCalendar.IsJugoya(now))
        {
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
            // Reached on any date not matched above, which also rules out the special branch for
            // this click.
            specialdate = SpecialDate.None;
        }
        // Seasons by month: Feb to Apr is spring, May to Jul summer, Aug to Oct fall, and Nov, Dec
        // and Jan fall through to winter. For example, month 1 gives Winter and month 8 gives Fall.
        if(now.Month>=2&&now.Month<=4)
        {
            season = Season.Spring;
        }
        else if(now.Month >= 5 && now.Month <= 7)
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
        // Hours run 0 to 23. Each band is exclusive at its lower bound and inclusive at its upper:
        // hour 5 is Night, 6 is Morning, 12 is Afternoon and 18 is Evening.
        if(now.Hour>5&&now.Hour<=11)
        {
            daytime = DayTime.Morning;
        }
        else if(now.Hour >11 && now.Hour <= 17)
        {
            daytime = DayTime.Afternoon;
        }
        else if (now.Hour > 17 && now.Hour <= 23)
        {
            daytime = DayTime.Evening;
        }
        else
        {
            // Catches hours 0 to 5; an hour never exceeds 23, so nothing else lands here.
            daytime = DayTime.Night;
        }
        // First draw: Unity's Random.value lies in 0 to 1 inclusive, so the special branch takes
        // about a quarter of clicks, and only on days sorted as special.
        random = Random.value;
        // When specialdate is None this condition fails whatever the draw, so ordinary days always
        // take the general branch below.
        if (random <0.25f && specialdate != SpecialDate.None)//スペシャルデート
        {
            // Fresh draw for the two-way choice: below 0.5 plays the _01 clip, otherwise the _02
            // clip; entries with a single clip ignore it.
            random = Random.value;
            switch (specialdate)
            {
                case SpecialDate.Birthday_of_Honoka:
                    if (random < 0.5f)
                    {
                        // Every case repeats this shape. Both arms play the same clip, but when
                        // isPlaying reports the source busy it is stopped first, so the new clip
                        // does not layer over what it was playing.
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ho_01);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ho_01);
                        }
                    }
                    else
                    {
                        if (!Audio.isPlaying)
                        {
                            Audio.PlayOneShot(bv_ho_02);
                        }
                        else
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ho_02);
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
                // This entry uses the unprefixed bv_01 and bv_02 rather than a lettered bv_ pair.
                case SpecialDate.Birthday_of_Umi:
                    if (random < 0.5f)
                    {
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
                // Single clip: bv_ma plays whatever the second draw was.
                case SpecialDate.Birthday_of_Maki:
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
                // Single clip: bv_no plays regardless of the second draw.
                case SpecialDate.Birthday_of_Nozomi:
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
                // Single clip: sv_tg plays regardless of the second draw.
                case SpecialDate.Tango:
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
                // Reached only for a Monday between the 15th and the 21st of July, since a Monday
                // on the 22nd is taken by the earlier check.
                case SpecialDate.Uminohi:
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
                // Reached only when the LunarCalendar check returned true for this click's date.
                case SpecialDate.Jugoya:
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
            // Reached on every ordinary day and on three quarters of clicks on special days. This
            // draw is split into ten bands of width 0.1: the first eight each pick one general
            // clip, the ninth picks the seasonal clip and the last picks the time-of-day tier.
            // Example: 0.34 is past 0.3 and below 0.4, so nv_04 plays.
            random = Random.value;
            if (random < 0.1f)//通常音声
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
                // The bands are tested in ascending order, so each only needs its upper bound; any
                // draw of 0.8 or above falls through to the seasonal or time-of-day tiers.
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
            else if (random < 0.9f)//季節音声
            {
                // season was set earlier in this same call, so the clip matches the current month;
                // these cases stop the source without checking isPlaying first, which gives the
                // same audible result.
                switch (season)
                {
                    case Season.Spring:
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
            else//時間帯音声
            {
                // Third draw, used only here: 0.75 or above picks the shared alternate clip. On an
                // ordinary day each band's own clip therefore plays on 0.1 × 0.75 = 7.5% of
                // clicks, and the alternate plays on 2.5%.
                random = Random.value;
                switch (daytime)
                {
                    case DayTime.Morning:
                        if(random<0.75f)
                        {
                            Audio.Stop();
                            Audio.PlayOneShot(dv_mo);
                        }
                        else
                        {
                            // Morning and Afternoon share dv_dt as their alternate.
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
                            // Evening and Night share dv_nt as their alternate.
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
                }
            }
        }
    }
}
