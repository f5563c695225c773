/*
 * Plays one voice clip from an AudioSource each time the object is clicked, choosing it from the
 * date, the month, the hour and a few random draws. Start takes the volume from a UI component on
 * the object named "Canvas" and plays the source's own clip once. Every later sound comes from
 * OnMouseDown. On each click it reads the clock into the shared fields now, specialdate, season
 * and daytime, then combines them with fresh draws of random to pick one of the clip fields
 * assigned in the Inspector. Special-date clips can play only on a matching date and only when a
 * 25% draw succeeds; all other clicks use a general pool plus season and time-of-day lines.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Nozomi : MonoBehaviour {
    /// <summary>
    /// Set in Start from this same GameObject and used for every playback, so the object needs an
    /// AudioSource component.
    /// </summary>
    AudioSource Audio;
    /// <summary>
    /// Replaced with the local clock at the start of each click, before any date check reads it.
    /// </summary>
    DateTime now;
    /// <summary>
    /// Reused for up to three separate draws per click. Each new draw replaces the last, so every
    /// threshold is tested against the most recent draw, not the first one.
    /// </summary>
    float random;

    /// <summary>
    /// General clips for ordinary clicks. A draw in [0, 0.8) picks one of them in steps of 0.1, so
    /// each has a 10% share; for example, 0.43 falls in [0.4, 0.5) and plays nv_05.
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
    /// Birthday clips, in pairs chosen 50/50 for each birthday value of SpecialDate. The exceptions
    /// are bv_ma and bv_01, which are the only clips for Birthday_of_Maki and Birthday_of_Nozomi.
    /// </summary>
    public AudioClip bv_01;
    public AudioClip bv_ho_01;
    public AudioClip bv_ho_02;
    public AudioClip bv_um_01;
    public AudioClip bv_um_02;
    public AudioClip bv_er_01;
    public AudioClip bv_er_02;
    public AudioClip bv_ma;
    public AudioClip bv_ni_01;
    public AudioClip bv_ni_02;
    public AudioClip bv_ha_01;
    public AudioClip bv_ha_02;
    public AudioClip bv_ri_01;
    public AudioClip bv_ri_02;
    public AudioClip bv_ko_01;
    public AudioClip bv_ko_02;

    /// <summary>
    /// Paired clips for the non-birthday special dates, chosen 50/50; sv_tg alone serves Tango.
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
    /// Time-of-day clips. dv_mo, dv_af, dv_ev and dv_ni each belong to one DayTime value, while
    /// dv_dt is the 25% alternative shared by Morning and Afternoon and dv_nt the one shared by
    /// Evening and Night.
    /// </summary>
    public AudioClip dv_dt;
    public AudioClip dv_nt;
    public AudioClip dv_mo;
    public AudioClip dv_af;
    public AudioClip dv_ev;
    public AudioClip dv_ni;

    /// <summary>
    /// One clip per Season value, played for ordinary-path draws in [0.8, 0.9).
    /// </summary>
    public AudioClip sv_sp;
    public AudioClip sv_su;
    public AudioClip sv_fa;
    public AudioClip sv_wi;

    /// <summary>
    /// None is listed first, so it is the enum's zero value. That is what specialdate holds before
    /// the first click and what a date with no match is given.
    /// </summary>
    enum SpecialDate {
        None, Birthday_of_Honoka, Birthday_of_Kotori, Birthday_of_Umi, Birthday_of_Eri, Birthday_of_Nozomi,
        Birthday_of_Nico, Birthday_of_Hanayo, Birthday_of_Rin, Birthday_of_Maki, NewYear, Setsubun, Valentine, Hinamatsuri,
        White_Valentine, Tango, Uminohi, Tanabata, Jugoya, Halloween, Chrismas, Nenmatsu
    } SpecialDate specialdate;

    /// <summary>
    /// Derived from the month alone, in three-month blocks counted from February.
    /// </summary>
    enum Season{
        Spring, Summer, Fall, Winter
    } Season season;

    /// <summary>
    /// Derived from the hour alone, in six-hour blocks.
    /// </summary>
    enum DayTime {
        Morning, Afternoon, Evening, Night
    } DayTime daytime;

    /// <summary>
    /// Needs a scene object named "Canvas" that carries a UI component. If Find returns null, the
    /// GetComponent call on it throws and Play is never reached.
    /// </summary>
    void Start(){
        GameObject canvas = GameObject.Find ("Canvas");
        Audio = GetComponent<AudioSource>();
        // The volume is read once here. OnMouseDown never sets it, so this value applies to every
        // clip played later through PlayOneShot.
        Audio.volume = canvas.GetComponent<UI>().v;
        // Holds DateTime's default value only until the first click, which replaces it with
        // DateTime.Now before any check.
        now = new DateTime ();
        // Plays whatever clip is assigned to the AudioSource itself. A click that arrives while
        // this is still playing stops it before the chosen clip starts.
        Audio.Play ();
    }
    void Update (){

    }
   
    /// <summary>
    /// Unity calls this when the mouse button is pressed over this object's collider, so clicks
    /// reach it only if a Collider is attached. Each call re-derives the date, season and time of
    /// day, then makes independent Random.value draws until exactly one clip is chosen and played.
    /// </summary>
    private void OnMouseDown() {
        // Local time is used, so the outcome follows the device's clock and time zone. The Jugoya
        // test sits after Tanabata but before Halloween, Christmas and Nenmatsu, so a Jugoya
        // result on any of those three days selects Jugoya.
        now = DateTime.Now;
        // First match wins. Each month/day pair appears only once, but Jugoya moves and can fall
        // on a birthday (12 September 2030), which then wins. A date with no match gives None.
        if (now.Month == 8 && now.Day == 3) specialdate = SpecialDate.Birthday_of_Honoka;
        else if (now.Month == 9 && now.Day == 12) specialdate = SpecialDate.Birthday_of_Kotori;
        else if (now.Month == 3 && now.Day == 15) specialdate = SpecialDate.Birthday_of_Umi;
        else if (now.Month == 1 && now.Day == 17) specialdate = SpecialDate.Birthday_of_Hanayo;
        else if (now.Month == 11 && now.Day == 1) specialdate = SpecialDate.Birthday_of_Rin;
        else if (now.Month == 4 && now.Day == 19) specialdate = SpecialDate.Birthday_of_Maki;
        else if (now.Month == 10 && now.Day == 21) specialdate = SpecialDate.Birthday_of_Eri;
        else if (now.Month == 6 && now.Day == 9) specialdate = SpecialDate.Birthday_of_Nozomi;
        else if (now.Month == 7 && now.Day == 22) specialdate = SpecialDate.Birthday_of_Nico;
        else if (now.Month == 1 && now.Day == 1) specialdate = SpecialDate.NewYear;
        else if (now.Month == 2 && now.Day == 3) specialdate = SpecialDate.Setsubun;
        else if (now.Month == 2 && now.Day == 14) specialdate = SpecialDate.Valentine;
        else if (now.Month == 3 && now.Day == 3) specialdate = SpecialDate.Hinamatsuri;
        else if (now.Month == 3 && now.Day == 14) specialdate = SpecialDate.White_Valentine;
        else if (now.Month == 5 && now.Day == 5) specialdate = SpecialDate.Tango;
        else if (now.Month == 7 && now.Day == 7) specialdate = SpecialDate.Tanabata;
        else if (LunarCalendar.IsJugoya(now)) specialdate = SpecialDate.Jugoya;
        else if (now.Month == 10 && now.Day == 31) specialdate = SpecialDate.Halloween;
        else if (now.Month == 12 && now.Day == 25) specialdate = SpecialDate.Chrismas;
        else if (now.Month == 12 && now.Day == 31) specialdate = SpecialDate.Nenmatsu;
        else specialdate = SpecialDate.None;

        // Months 2 to 4 are Spring, 5 to 7 Summer and 8 to 10 Fall. The else catches 11, 12 and 1,
        // so a click on 15 January gives Winter and one on 1 February gives Spring.
        if (now.Month >= 2 && now.Month <= 4) season = Season.Spring;
        else if (now.Month >= 5 && now.Month <= 7) season = Season.Summer;
        else if (now.Month >= 8 && now.Month <= 10) season = Season.Fall;
        else season = Season.Winter;

        // The lower bounds are strict: hour 5 gives Night and hour 6 Morning, 12 gives Afternoon
        // and 18 Evening. Hours 0 to 5 fall through to Night.
        if (now.Hour > 5 && now.Hour <= 11) daytime = DayTime.Morning;
        else if (now.Hour > 11 && now.Hour <= 17) daytime = DayTime.Afternoon;
        else if (now.Hour > 17 && now.Hour <= 23) daytime = DayTime.Evening;
        else daytime = DayTime.Night;

        // The first draw chooses the path. On a special date, a value below 0.25 plays that date's
        // own clips; a value at or above 0.25, or any date set to None, goes to the ordinary pool.
        // On a special date each nv clip therefore plays with a 0.75 × 0.1 = 7.5% chance instead
        // of 10%.
        random = UnityEngine.Random.value;
        if(random < 0.25f && specialdate != SpecialDate.None){
            // A fresh draw for the 50/50 choice. The first value is always below 0.25 here, so
            // reusing it would always pick the _01 clip.
            random = UnityEngine.Random.value;
            switch (specialdate) {
                case SpecialDate.Birthday_of_Honoka:
                    // Every playback in this switch follows the same form. If the source is
                    // already playing it is stopped first, so the new clip does not sound over the
                    // old one; otherwise the clip starts directly.
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ho_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ho_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ho_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ho_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Kotori:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ko_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ko_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ko_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ko_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Umi:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_um_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_um_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_um_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_um_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Hanayo:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ha_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ha_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ha_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ha_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Rin:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ri_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ri_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ri_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ri_02);
                        }
                    }
                    break;
                // Only one clip exists for this date, so the second draw has no effect.
                case SpecialDate.Birthday_of_Maki:
                    if (!Audio.isPlaying) Audio.PlayOneShot (bv_ma);
                    else {
                        Audio.Stop ();
                        Audio.PlayOneShot (bv_ma);
                    }
                    break;
                case SpecialDate.Birthday_of_Eri:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_er_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_er_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_er_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_er_02);
                        }
                    }
                    break;
                // A single clip, as for Maki; the draw is ignored.
                case SpecialDate.Birthday_of_Nozomi:
                    if (!Audio.isPlaying) Audio.PlayOneShot (bv_01);
                    else {
                        Audio.Stop ();
                        Audio.PlayOneShot (bv_01);
                    }
                    break;
                case SpecialDate.Birthday_of_Nico:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ni_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ni_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (bv_ni_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (bv_ni_02);
                        }
                    }
                    break;
                case SpecialDate.NewYear:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_ny_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_ny_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_ny_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_ny_02);
                        }
                    }
                    break;
                case SpecialDate.Setsubun:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_sb_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_sb_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_sb_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_sb_02);
                        }
                    }
                    break;
                case SpecialDate.Valentine:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_v_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_v_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_v_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_v_02);
                        }
                    }
                    break;
                case SpecialDate.Hinamatsuri:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_hm_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_hm_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_hm_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_hm_02);
                        }
                    }
                    break;
                case SpecialDate.White_Valentine:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_wv_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_wv_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_wv_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_wv_02);
                        }
                    }
                    break;
                // Tango also has one clip, so the draw is ignored here too.
                case SpecialDate.Tango:
                    if (!Audio.isPlaying) Audio.PlayOneShot (sv_tg);
                    else {
                        Audio.Stop ();
                        Audio.PlayOneShot (sv_tg);
                    }
                    break;
                case SpecialDate.Tanabata:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_tb_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_tb_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_tb_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_tb_02);
                        }
                    }
                    break;
                // Reached only when LunarCalendar.IsJugoya returned true for the click's date and
                // no fixed date earlier in the chain matched.
                case SpecialDate.Jugoya:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_jg_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_jg_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_jg_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_jg_02);
                        }
                    }
                    break;
                case SpecialDate.Halloween:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_hw_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_hw_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_hw_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_hw_02);
                        }
                    }
                    break;
                case SpecialDate.Chrismas:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_cm_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_cm_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_cm_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_cm_02);
                        }
                    }
                    break;
                case SpecialDate.Nenmatsu:
                    if (random < 0.5f) {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_nm_01);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_nm_01);
                        }
                    } else {
                        if (!Audio.isPlaying) Audio.PlayOneShot (sv_nm_02);
                        else {
                            Audio.Stop ();
                            Audio.PlayOneShot (sv_nm_02);
                        }
                    }
                    break;
            }
        }
        else {
            // A new draw, so the bucket choice below does not depend on the 0.25 test that led
            // here. On a special date the old value could only be 0.25 or more, which would never
            // pick nv_01 or nv_02.
            random = UnityEngine.Random.value;
            // Ten equal buckets of width 0.1: [0, 0.8) picks nv_01 to nv_08, [0.8, 0.9) plays the
            // season clip and the rest goes to the time-of-day clips. Random.value can return 1.0,
            // and that value lands in the final else.
            if (random < 0.1f) {
                if (!Audio.isPlaying) Audio.PlayOneShot (nv_01);
                else {
                    Audio.Stop ();
                    Audio.PlayOneShot (nv_01);
                }
            } else if (random < 0.2f) {
                if (!Audio.isPlaying) Audio.PlayOneShot (nv_02);
                else {
                    Audio.Stop ();
                    Audio.PlayOneShot (nv_02);
                }
            } else if (random < 0.3f) {
                if (!Audio.isPlaying) Audio.PlayOneShot (nv_03);
                else {
                    Audio.Stop ();
                    Audio.PlayOneShot (nv_03);
                }
            } else if (random < 0.4f) {
                if (!Audio.isPlaying) Audio.PlayOneShot (nv_04);
                else {
                    Audio.Stop ();
                    Audio.PlayOneShot (nv_04);
                }
            } else if (random < 0.5f) {
                if (!Audio.isPlaying) Audio.PlayOneShot (nv_05);
                else {
                    Audio.Stop ();
                    Audio.PlayOneShot (nv_05);
                }
            } else if (random < 0.6f) {
                if (!Audio.isPlaying) Audio.PlayOneShot (nv_06);
                else {
                    Audio.Stop ();
                    Audio.PlayOneShot (nv_06);
                }
            } else if (random < 0.7f) {
                if (!Audio.isPlaying) Audio.PlayOneShot (nv_07);
                else {
                    Audio.Stop ();
                    Audio.PlayOneShot (nv_07);
                }
            } else if (random < 0.8f) {
                if (!Audio.isPlaying) Audio.PlayOneShot (nv_08);
                else {
                    Audio.Stop ();
                    Audio.PlayOneShot (nv_08);
                }
            } else if (random < 0.9f) {
                // Stop is called without checking isPlaying first. Stopping an idle source changes
                // nothing, so the result matches the other branches. The switch covers every
                // Season value, so one clip always plays.
                switch (season) {
                    case Season.Spring:
                        Audio.Stop ();
                        Audio.PlayOneShot (sv_sp);
                        break;
                    case Season.Summer:
                        Audio.Stop ();
                        Audio.PlayOneShot (sv_su);
                        break;
                    case Season.Fall:
                        Audio.Stop ();
                        Audio.PlayOneShot (sv_fa);
                        break;
                    case Season.Winter:
                        Audio.Stop ();
                        Audio.PlayOneShot (sv_wi);
                        break;
                }
            } 
            else {
                // A third draw splits 75/25 between the clip for this time of day and a clip
                // shared by two periods. For example, 0.8 at 14:00 plays dv_dt and 0.3 at 20:00
                // plays dv_ev. On an ordinary date each specific clip therefore plays 0.1 × 0.75 =
                // 7.5% of the time.
                random = UnityEngine.Random.value;
                switch (daytime) {
                    case DayTime.Morning:
                        if (random < 0.75f) {
                            Audio.Stop ();
                            Audio.PlayOneShot (dv_mo);
                        } else {
                            Audio.Stop ();
                            Audio.PlayOneShot (dv_dt);
                        }
                        break;
                    case DayTime.Afternoon:
                        if (random < 0.75f) {
                            Audio.Stop ();
                            Audio.PlayOneShot (dv_af);
                        } else {
                            Audio.Stop ();
                            Audio.PlayOneShot (dv_dt);
                        }
                        break;
                    case DayTime.Evening:
                        if (random < 0.75f) {
                            Audio.Stop ();
                            Audio.PlayOneShot (dv_ev);
                        } else {
                            Audio.Stop ();
                            Audio.PlayOneShot (dv_nt);
                        }
                        break;
                    // Covers hours 0 to 5. Its alternative, dv_nt, is the same clip Evening uses.
                    case DayTime.Night:
                        if (random < 0.75f) {
                            Audio.Stop ();
                            Audio.PlayOneShot (dv_ni);
                        } else {
                            Audio.Stop ();
                            Audio.PlayOneShot (dv_nt);
                        }
                        break;
                }
            }
        }
    }
}
