/*
 * Plays a voice clip on this object's AudioSource each time the object is clicked, picking the
 * clip from the current local date and time. Start sets the source's volume from the field v of
 * the UI component on the object named Canvas, then plays the source's own assigned clip once.
 * Each click in OnMouseDown reads the clock and sorts the moment into a special date, a
 * three-month season and a six-hour time band, storing each in a field. It then makes random draws
 * to choose a clip. A source that is still playing is stopped first, so the new line replaces the
 * old one instead of overlapping it.
 */
using UnityEngine;
public class Nico : MonoBehaviour
{
    /// <summary>
    /// Taken from this GameObject in Start. Every clip in the class plays through this one source,
    /// which is why a single Stop call cuts off whatever line came before.
    /// </summary>
    AudioSource Audio;
    /// <summary>
    /// Starts as the default DateTime and is overwritten with the local clock at the start of every
    /// click, so the checks always use the latest click.
    /// </summary>
    System.DateTime now;
    /// <summary>
    /// Holds up to three Random.value draws per click: the 25% special-date gate, then the clip
    /// choice, then the 75/25 split on the time-of-day path. Each draw overwrites the one before,
    /// so later choices do not depend on earlier values.
    /// </summary>
    float random;
    /// <summary>
    /// Lines for ordinary days; each of the eight gets one 0.1-wide band of the normal path.
    /// </summary>
    public AudioClip nv_01, nv_02, nv_03, nv_04, nv_05, nv_06, nv_07, nv_08;//いらっしゃいませにゃ　にゃー　ごろごろ　ごろにゃー　あーつかれる　はふー　にゃあ　にゃー
    /// <summary>
    /// Birthday clips, mostly pairs chosen half and half by the second draw; bv_ma and bv_no are
    /// single clips that play whenever their date's branch is taken.
    /// </summary>
    public AudioClip bv_01, bv_02, bv_ho_01, bv_ho_02, bv_um_01, bv_um_02, bv_er_01, bv_er_02, bv_no, bv_ma, bv_ha_01, bv_ha_02, bv_ri_01, bv_ri_02, bv_ko_01, bv_ko_02;
    /// <summary>
    /// Holiday clips in 01/02 pairs, except sv_tg, which is a single clip.
    /// </summary>
    public AudioClip sv_ny_01, sv_ny_02, sv_sb_01, sv_sb_02, sv_v_01, sv_v_02, sv_hm_01, sv_hm_02, sv_wv_01, sv_wv_02, sv_tg, sv_tb_01, sv_tb_02,
        sv_jg_01, sv_jg_02, sv_hw_01, sv_hw_02, sv_cm_01, sv_cm_02, sv_nm_01, sv_nm_02;
    /// <summary>
    /// The dv_ clips are time-of-day lines and sv_sp, sv_su, sv_fa, sv_wi are the four season
    /// lines; dv_dt is shared by morning and afternoon, dv_nt by evening and night.
    /// </summary>
    public AudioClip dv_dt, dv_nt, dv_mo, dv_af, dv_ev, dv_ni, sv_sp, sv_su, sv_fa, sv_wi;
    /// <summary>
    /// Days that unlock their own clips; None means only the normal path can run.
    /// </summary>
    enum SpecialDate
    {
        None, Birthday_of_Honoka, Birthday_of_Kotori, Birthday_of_Umi, Birthday_of_Eri, Birthday_of_Nozomi, Birthday_of_Nico,
        Birthday_of_Hanayo, Birthday_of_Rin, Birthday_of_Maki, NewYear, Setsubun, Valentine, Hinamatsuri, White_Valentine,
        Tango, Uminohi, Tanabata, Jugoya, Halloween, Chrismas, Nenmatsu
    };
    /// <summary>
    /// Recomputed on every click before it is read, so a value from an earlier click cannot carry
    /// into the next choice.
    /// </summary>
    SpecialDate specialdate;
    enum Season
    {
        Spring, Summer, Fall, Winter
    };
    /// <summary>
    /// Set by month in three-month blocks, with Winter covering November through January.
    /// </summary>
    Season season;
    /// <summary>
    /// Six-hour bands by hour of the day; Night covers hours 0 to 5.
    /// </summary>
    enum DayTime { Morning, Afternoon, Evening, Night };
    DayTime daytime;
    void Start()
    {
        // If no object named Canvas exists, or it has no UI component, the lines below throw and
        // the volume is never set.
        GameObject Canvas = GameObject.Find("Canvas");
        Audio = GetComponent<AudioSource>();
        Audio.volume = Canvas.GetComponent<UI>().v;
        now = new System.DateTime();
        // Plays the clip assigned on the AudioSource itself; a later click that finds it still
        // playing stops it before starting its own line.
        Audio.Play();
    }
    /// <summary>
    /// Left empty: nothing runs per frame, and every choice is made on click.
    /// </summary>
    void Update()
    {

    }
    /// <summary>
    /// Unity calls this when the object's collider is clicked. Season uses months 2–4 Spring, 5–7
    /// Summer, 8–10 Fall, else Winter, so January is Winter. The time band uses hours 6–11 Morning,
    /// 12–17 Afternoon, 18–23 Evening, else Night, so 11:59 is Morning and 12:00 Afternoon.
    /// </summary>
    void OnMouseDown()
    {
        // Read once, so the date, season and hour checks all see the same instant. The date chain
        // stops at the first match: birthdays come before holidays, and LunarCalendar.IsJugoya is
        // only asked after every fixed date listed before it has failed. If it returned true on
        // 9/12, the earlier entry for that day would win.
        now = System.DateTime.Now;
        //なんか配属に依存して異常に長くなるよなー・・・
        if (now.Month == 8 && now.Day == 3) { specialdate = SpecialDate.Birthday_of_Honoka; }
        else if (now.Month == 9 && now.Day == 12) { specialdate = SpecialDate.Birthday_of_Kotori; }
        else if (now.Month == 3 && now.Day == 15) { specialdate = SpecialDate.Birthday_of_Umi; }
        else if (now.Month == 1 && now.Day == 17) { specialdate = SpecialDate.Birthday_of_Hanayo; }
        else if (now.Month == 11 && now.Day == 1) { specialdate = SpecialDate.Birthday_of_Rin; }
        else if (now.Month == 4 && now.Day == 19) { specialdate = SpecialDate.Birthday_of_Maki; }
        else if (now.Month == 10 && now.Day == 21) { specialdate = SpecialDate.Birthday_of_Eri; }
        else if (now.Month == 6 && now.Day == 9) { specialdate = SpecialDate.Birthday_of_Nozomi; }
        else if (now.Month == 7 && now.Day == 22) { specialdate = SpecialDate.Birthday_of_Nico; }

        else if (now.Month == 1 && now.Day == 1) { specialdate = SpecialDate.NewYear; }
        else if (now.Month == 2 && now.Day == 3) { specialdate = SpecialDate.Setsubun; }
        else if (now.Month == 2 && now.Day == 14) { specialdate = SpecialDate.Valentine; }
        else if (now.Month == 3 && now.Day == 3) { specialdate = SpecialDate.Hinamatsuri; }
        else if (now.Month == 3 && now.Day == 14) { specialdate = SpecialDate.White_Valentine; }
        else if (now.Month == 5 && now.Day == 5) { specialdate = SpecialDate.Tango; }
        else if (now.Month == 7 && now.Day == 7) { specialdate = SpecialDate.Tanabata; }
        else if (LunarCalendar.IsJugoya(now)) { specialdate = SpecialDate.Jugoya; }
        else if (now.Month == 10 && now.Day == 31) { specialdate = SpecialDate.Halloween; }
        else if (now.Month == 12 && now.Day == 25) { specialdate = SpecialDate.Chrismas; }
        else if (now.Month == 12 && now.Day == 31) { specialdate = SpecialDate.Nenmatsu; }
        else { specialdate = SpecialDate.None; }
        //ここまで
        if (now.Month >= 2 && now.Month <= 4) { season = Season.Spring; }
        else if (now.Month >= 5 && now.Month <= 7) { season = Season.Summer; }
        else if (now.Month >= 8 && now.Month <= 10) { season = Season.Fall; }
        else { season = Season.Winter; }
        //時間セット
        if (now.Hour > 5 && now.Hour <= 11) { daytime = DayTime.Morning; }
        else if (now.Hour > 11 && now.Hour <= 17) { daytime = DayTime.Afternoon; }
        else if (now.Hour > 17 && now.Hour <= 23) { daytime = DayTime.Evening; }
        else { daytime = DayTime.Night; }
        // First draw. A special date gets its own clips only when this is below 0.25; ordinary
        // days always take the normal path.
        random = Random.value;

        // On a special date the normal path still runs about 75% of the time, so nv_01 there has
        // roughly 0.75 × 0.10 = 7.5% chance per click.
        if (random < 0.25f && specialdate != SpecialDate.None)
        {
            // A fresh draw is needed here. The gate value is known to be under 0.25, so reusing it
            // would always pass the 0.5 test below and always pick the 01 clip.
            random = Random.value;//75%がランダムセリフ
            // Every case plays the same clip whether the source is busy or not; the busy branch
            // only adds Stop first. None never reaches this switch because the gate requires a
            // special date.
            switch (specialdate)
            {
                case SpecialDate.Birthday_of_Honoka:
                    // Draws below 0.5 pick the 01 clip and the rest pick the 02 clip; for example
                    // 0.31 plays bv_ho_01 and 0.62 plays bv_ho_02.
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ho_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ho_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ho_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ho_02); }
                    }
                    break;
                // Same 01/02 pattern as above with the bv_ko pair.
                case SpecialDate.Birthday_of_Kotori:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ko_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ko_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ko_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ko_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Umi:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_um_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_um_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_um_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_um_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Hanayo:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ha_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ha_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ha_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ha_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Rin:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ri_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ri_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ri_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_ri_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Maki:
                    // Only one clip exists for this date, so the fresh draw is ignored.
                    if (!Audio.isPlaying) { Audio.PlayOneShot(bv_ma); }
                    else { Audio.Stop(); Audio.PlayOneShot(bv_ma); }
                    break;
                case SpecialDate.Birthday_of_Eri:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_er_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_er_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_er_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_er_02); }
                    }
                    break;
                case SpecialDate.Birthday_of_Nozomi:
                    // Single clip again; the draw has no effect on this date.
                    if (!Audio.isPlaying) { Audio.PlayOneShot(bv_no); }
                    else { Audio.Stop(); Audio.PlayOneShot(bv_no); }
                    break;
                // Uses the unsuffixed bv_01/bv_02 pair with the same half-and-half split.
                case SpecialDate.Birthday_of_Nico:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(bv_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(bv_02); }
                    }
                    break;
                // Holiday cases from here on follow the birthday pattern with sv_ clips.
                case SpecialDate.NewYear:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_ny_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_ny_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_ny_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_ny_02); }
                    }
                    break;
                case SpecialDate.Setsubun:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_sb_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_sb_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_sb_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_sb_02); }
                    }
                    break;
                case SpecialDate.Valentine:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_v_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_v_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_v_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_v_02); }
                    }
                    break;
                case SpecialDate.Hinamatsuri:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_hm_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_hm_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_hm_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_hm_02); }
                    }
                    break;
                case SpecialDate.White_Valentine:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_wv_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_wv_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_wv_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_wv_02); }
                    }
                    break;
                case SpecialDate.Tango:
                    // Single clip, so every click on this date that passes the gate plays the same
                    // line.
                    if (!Audio.isPlaying) { Audio.PlayOneShot(sv_tg); }
                    else { Audio.Stop(); Audio.PlayOneShot(sv_tg); }
                    break;
                case SpecialDate.Tanabata:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_tb_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_tb_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_tb_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_tb_02); }
                    }
                    break;
                // Reached only when IsJugoya matched and no fixed date earlier in the chain did.
                case SpecialDate.Jugoya:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_jg_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_jg_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_jg_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_jg_02); }
                    }
                    break;
                case SpecialDate.Halloween:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_hw_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_hw_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_hw_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_hw_02); }
                    }
                    break;
                case SpecialDate.Chrismas:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_cm_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_cm_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_cm_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_cm_02); }
                    }
                    break;
                // The last case in the chain; a date matching nothing above stays None and never
                // gets here.
                case SpecialDate.Nenmatsu:
                    if (random < 0.5f)
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_nm_01); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_nm_01); }
                    }
                    else
                    {
                        if (!Audio.isPlaying) { Audio.PlayOneShot(sv_nm_02); }
                        else { Audio.Stop(); Audio.PlayOneShot(sv_nm_02); }
                    }
                    break;
            }
        }
        else
        {
            // A new draw is split into ten 0.1-wide bands. For example, 0.47 fails every test up
            // to 0.4 but passes the test for 0.5, so it plays nv_05.
            random = Random.value;
            if (random < 0.1f)//10%nv01
            {
                if (!Audio.isPlaying) { Audio.PlayOneShot(nv_01); }
                else { Audio.Stop(); Audio.PlayOneShot(nv_01); }
            }
            else if (random < 0.2f)//10%nv02
            {
                if (!Audio.isPlaying) { Audio.PlayOneShot(nv_02); }
                else { Audio.Stop(); Audio.PlayOneShot(nv_02); }
            }
            else if (random < 0.3f)//10%nv03
            {
                if (!Audio.isPlaying) { Audio.PlayOneShot(nv_03); }
                else { Audio.Stop(); Audio.PlayOneShot(nv_03); }
            }
            else if (random < 0.4f)//10%nv04
            {
                if (!Audio.isPlaying) { Audio.PlayOneShot(nv_04); }
                else { Audio.Stop(); Audio.PlayOneShot(nv_04); }
            }
            else if (random < 0.5f)//10%nv05
            {
                if (!Audio.isPlaying) { Audio.PlayOneShot(nv_05); }
                else { Audio.Stop(); Audio.PlayOneShot(nv_05); }
            }
            else if (random < 0.6f)//10%nv06
            {
                if (!Audio.isPlaying) { Audio.PlayOneShot(nv_06); }
                else { Audio.Stop(); Audio.PlayOneShot(nv_06); }
            }
            else if (random < 0.7f)//10%nv07
            {
                if (!Audio.isPlaying) { Audio.PlayOneShot(nv_07); }
                else { Audio.Stop(); Audio.PlayOneShot(nv_07); }
            }
            else if (random < 0.8f)//10%nv08
            {
                if (!Audio.isPlaying) { Audio.PlayOneShot(nv_08); }
                else { Audio.Stop(); Audio.PlayOneShot(nv_08); }
            }
            else if (random < 0.9f)//10%common
            {
                // These cases call Stop without checking isPlaying, which gives the same result,
                // since stopping an idle source does nothing. A click in May plays sv_su.
                switch (season)
                {
                    case Season.Spring: Audio.Stop(); Audio.PlayOneShot(sv_sp); break;
                    case Season.Summer: Audio.Stop(); Audio.PlayOneShot(sv_su); break;
                    case Season.Fall: Audio.Stop(); Audio.PlayOneShot(sv_fa); break;
                    case Season.Winter: Audio.Stop(); Audio.PlayOneShot(sv_wi); break;
                }
            }
            else//10%dv
            {
                // Third draw for the time band: below 0.75 plays the band's own clip, and anything
                // else plays the clip shared with the neighbouring band.
                random = Random.value;
                switch (daytime)
                {
                    // Morning and Afternoon share dv_dt as their 25% alternative.
                    case DayTime.Morning:
                        if (random < 0.75f) { Audio.Stop(); Audio.PlayOneShot(dv_mo); }
                        else { Audio.Stop(); Audio.PlayOneShot(dv_dt); }
                        break;
                    case DayTime.Afternoon:
                        if (random < 0.75f) { Audio.Stop(); Audio.PlayOneShot(dv_af); }
                        else { Audio.Stop(); Audio.PlayOneShot(dv_dt); }
                        break;
                    // Evening and Night share dv_nt as their 25% alternative.
                    case DayTime.Evening:
                        if (random < 0.75f) { Audio.Stop(); Audio.PlayOneShot(dv_ev); }
                        else { Audio.Stop(); Audio.PlayOneShot(dv_nt); }
                        break;
                    // For example, a click at 03:00 with a draw of 0.8 fails the 0.75 test and
                    // plays dv_nt.
                    case DayTime.Night:
                        if (random < 0.75f) { Audio.Stop(); Audio.PlayOneShot(dv_ni); }
                        else { Audio.Stop(); Audio.PlayOneShot(dv_nt); }
                        break;
                }
            }
        }
    }
}
