/*
 * Plays one voice clip each time this object is clicked, choosing the clip from the device's local
 * date and hour and from a few random draws. Start caches the AudioSource, copies a volume from a
 * UI component on the scene object named Canvas, and starts the source's own clip. Every click in
 * OnMouseDown first sorts the moment into a special date, a season and a time of day, all stored
 * in fields. It then draws random values to choose a special-date clip, one of eight general
 * clips, a season clip or a time-of-day clip. Every branch plays through PlayOneShot, and a Stop
 * call first cuts off whatever the source is already playing.
 */
using UnityEngine;

/// <summary>
/// Expects an AudioSource on the same GameObject, because Start reads it with GetComponent.
/// OnMouseDown is only raised for an object Unity can hit with the mouse, which normally means it
/// has a Collider.
/// </summary>
public class Eli : MonoBehaviour {
    /// <summary>
    /// Assigned once in Start and used by every playback in OnMouseDown, so Start must have run
    /// before the first click.
    /// </summary>
    AudioSource Audio;

    /// <summary>
    /// None (0) means no date test matched. Precedence comes from the order of the if-chain in
    /// OnMouseDown, not from the order of these values.
    /// </summary>
    private enum SpecialDate {
        None = 0,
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
        Nenmatsu,
    }
    /// <summary>
    /// Each value covers three calendar months, as assigned from now.Month in OnMouseDown.
    /// </summary>
    private enum Season {
        Spring = 0,
        Summer,
        Fall,
        Winter,
    }
    /// <summary>
    /// Each value covers six hours of now.Hour, as assigned in OnMouseDown.
    /// </summary>
    private enum DayTime {
        Morning = 0,
        Afternoon,
        Evening,
        Night,
    }

    /// <summary>
    /// Holds the time of the latest click. OnMouseDown overwrites it before any read, so the value
    /// set in Start is never used for a choice.
    /// </summary>
    System.DateTime now;
    /// <summary>
    /// specialdate, season and daytime are recomputed on every click. They keep the last click's
    /// values in between, but only OnMouseDown reads them.
    /// </summary>
    private SpecialDate specialdate;
    private Season season;
    private DayTime daytime;
    /// <summary>
    /// Reused for up to three independent draws within one click, and each draw overwrites the one
    /// before. Random.value returns a float in [0, 1], with both ends included.
    /// </summary>
    private float random;

    /// <summary>
    /// nv_01 to nv_08 form the general pool. Each one takes a 0.1-wide band of the draw in the
    /// ordinary branch.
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
    /// bv_01 and bv_02 serve the Birthday_of_Eri case. The other bv_* pairs serve the other
    /// birthday cases, and bv_no and bv_ma are single clips with no random choice.
    /// </summary>
    public AudioClip bv_01;
    public AudioClip bv_02;
    public AudioClip bv_ho_01;
    public AudioClip bv_ho_02;
    public AudioClip bv_um_01;
    public AudioClip bv_um_02;
    public AudioClip bv_ko_01;
    public AudioClip bv_ko_02;
    public AudioClip bv_no;
    public AudioClip bv_ni_01;
    public AudioClip bv_ni_02;
    public AudioClip bv_ha_01;
    public AudioClip bv_ha_02;
    public AudioClip bv_ri_01;
    public AudioClip bv_ri_02;
    public AudioClip bv_ma;
    /// <summary>
    /// The sv_* holiday clips come in _01/_02 pairs chosen by a second draw. sv_tg is a single
    /// clip.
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
    /// dv_dt and dv_nt are each shared by two DayTime values: dv_dt by Morning and Afternoon, dv_nt
    /// by Evening and Night. Each is played in the 25% of time-of-day picks that don't use the
    /// period's own clip.
    /// </summary>
    public AudioClip dv_dt;
    public AudioClip dv_nt;
    public AudioClip dv_mo;
    public AudioClip dv_af;
    public AudioClip dv_ev;
    public AudioClip dv_ni;
    /// <summary>
    /// One clip per Season value, played in the 0.8 to 0.9 band of the ordinary draw.
    /// </summary>
    public AudioClip sv_sp;
    public AudioClip sv_su;
    public AudioClip sv_fa;
    public AudioClip sv_wi;

    /// <summary>
    /// If no object named Canvas exists, Find returns null and the GetComponent call on it throws.
    /// At that point Audio has already been assigned, but the volume is not copied and Play is
    /// never reached.
    /// </summary>
    void Start() {
        GameObject UIObject = GameObject.Find("Canvas"); // 音量調節用UIのキャンバスをつかってます
        // Audio must be set before the next line changes its volume, because that line uses this
        // reference.
        Audio = GetComponent<AudioSource>();
        Audio.volume = UIObject.GetComponent<UI>().v; // ほかで変更しても、PlayOneShotだと実行中は反映されないので。
        // A parameterless DateTime is DateTime.MinValue. OnMouseDown replaces it with the real
        // local time before reading it.
        now = new System.DateTime();
        // Play starts the clip assigned on the AudioSource itself, not any of the fields above.
        // The first click that calls Stop cuts it off.
        Audio.Play();
    }
	
    void Update() {

    }

	/// <summary>
	/// Unity calls this on a mouse press over the object. The choice runs in three steps: classify
	/// the moment, decide between the special and ordinary paths, then pick a clip within that
	/// path.
	/// </summary>
	void OnMouseDown(){
        // DateTime.Now is the device's local time. Every later test reads this single snapshot, so
        // the month, day and hour always come from the same instant, even when a click lands on a
        // midnight boundary.
        now = System.DateTime.Now;
        // First match wins. All fixed dates are distinct, but Jugoya moves and can fall on a
        // birthday (12 September 2030). When two entries share a date, only the earlier one is
        // chosen.
        if (now.Month==8 && now.Day==3){
            // Only Month and Day are compared, so a fixed-date entry matches on that day in every
            // year.
            specialdate = SpecialDate.Birthday_of_Honoka;
        }
        else if (now.Month==9 && now.Day==12){
            specialdate = SpecialDate.Birthday_of_Kotori;
        }
        else if (now.Month==3 && now.Day==15){
            specialdate = SpecialDate.Birthday_of_Umi;
        }
        else if (now.Month==1 && now.Day==17){
            specialdate = SpecialDate.Birthday_of_Hanayo;
        }
        else if (now.Month==11 && now.Day==1){
            specialdate = SpecialDate.Birthday_of_Rin;
        }
        else if (now.Month==4 && now.Day==19){
            specialdate = SpecialDate.Birthday_of_Maki;
        }
        else if (now.Month==10 && now.Day==21){
            specialdate = SpecialDate.Birthday_of_Eri;
        }
        else if (now.Month==6 && now.Day==9){
            specialdate = SpecialDate.Birthday_of_Nozomi;
        }
        else if (now.Month==7 && now.Day==22){
            specialdate = SpecialDate.Birthday_of_Nico;
        }
        else if (now.Month==1 && now.Day==1){
            specialdate = SpecialDate.NewYear;
        }
        else if (now.Month==2 && now.Day==3){
            specialdate = SpecialDate.Setsubun;
        }
        else if (now.Month==2 && now.Day==14){
            specialdate = SpecialDate.Valentine;
        }
        else if (now.Month==3 && now.Day==3){
            specialdate = SpecialDate.Hinamatsuri;
        }
        else if (now.Month==3 && now.Day==14){
            specialdate = SpecialDate.White_Valentine;
        }
        else if (now.Month==5 && now.Day==5){
            specialdate = SpecialDate.Tango;
        }
        else if (now.Month==7 && now.Day==7){
            specialdate = SpecialDate.Tanabata;
        }
        else if (LunarCalendar.IsJugoya(now)){
            // This is the only date test that passes the whole DateTime, year included, instead of
            // comparing Month and Day here. Whether it matches depends entirely on
            // LunarCalendar.IsJugoya.
            specialdate = SpecialDate.Jugoya;
        }
        else if (now.Month==10 && now.Day==31){
            specialdate = SpecialDate.Halloween;
        }
        else if (now.Month==12 && now.Day==25){
            specialdate = SpecialDate.Chrismas;
        }
        else if (now.Month==12 && now.Day==31){
            specialdate = SpecialDate.Nenmatsu;
        }
        else{
            // None always sends the click to the ordinary branch below, whatever the first draw
            // gives.
            specialdate = SpecialDate.None;
        }

        // Bands are Feb–Apr, May–Jul and Aug–Oct. November, December and January fall to the else.
        // For example, month 1 fails all three range tests and becomes Winter.
        if (now.Month>=2 && now.Month<=4){
            season = Season.Spring;
        }
        else if (now.Month>=5 && now.Month<=7){
            season = Season.Summer;
        }
        else if (now.Month>=8 && now.Month<=10){
            season = Season.Fall;
        }
        else{
            season = Season.Winter;
        }

        // Hour runs from 0 to 23. Hours 6–11 give Morning, 12–17 Afternoon and 18–23 Evening,
        // while 0–5 fall through to Night. For example, 05:59 has Hour 5, fails the first test and
        // becomes Night, and 06:00 becomes Morning.
        if (now.Hour>5 && now.Hour<=11){
            daytime = DayTime.Morning;
        }
        else if (now.Hour>11 && now.Hour<=17){
            daytime = DayTime.Afternoon;
        }
        else if (now.Hour>17 && now.Hour<=23){
            daytime = DayTime.Evening;
        }
        else{
            daytime = DayTime.Night;
        }

        // The special path needs both a matched date and a draw below 0.25. On 14 February, for
        // example, sv_v_01 and sv_v_02 each play with chance 0.25 × 0.5 = 12.5%, and the other 75%
        // of clicks use the ordinary pool.
        random = Random.value;
        if (random<0.25f && specialdate != SpecialDate.None){
            // A fresh draw is needed here because the first value is already known to be below
            // 0.25. Reusing it would make the < 0.5 test always true, so the _02 clips would never
            // play.
            random = Random.value;
            // The switch has no default. A SpecialDate value with no case here plays nothing on
            // that click.
            switch (specialdate){
                case SpecialDate.Birthday_of_Honoka:
                    // Every two-clip case follows this pattern: below 0.5 plays _01, otherwise
                    // _02. The isPlaying check only decides whether Stop runs first, and the same
                    // clip is played either way.
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ho_01);
                        }
                        else{
                            // Stop halts everything the source is playing, so the new one-shot
                            // does not overlap the previous voice.
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ho_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ho_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ho_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Kotori:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ko_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ko_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ko_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ko_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Umi:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_um_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_um_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_um_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_um_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Hanayo:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ha_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ha_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ha_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ha_02);
                        }
                    }
                    break;
                    
                case SpecialDate.Birthday_of_Rin:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ri_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ri_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ri_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ri_02);
                        }
                    }
                    break;
                // This case has a single clip, so the second draw is made but never read. The
                // Birthday_of_Nozomi and Tango cases work the same way.
                case SpecialDate.Birthday_of_Maki:
                    if (!Audio.isPlaying){
                        Audio.PlayOneShot(bv_ma);
                    }
                    else{
                        Audio.Stop();
                        Audio.PlayOneShot(bv_ma);
                    }
                    break;
                case SpecialDate.Birthday_of_Eri:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_02);
                        }
                    }
                    break;
                case SpecialDate.Birthday_of_Nozomi:
                    if (!Audio.isPlaying){
                        Audio.PlayOneShot(bv_no);
                    }
                    else{
                        Audio.Stop();
                        Audio.PlayOneShot(bv_no);
                    }
                    break;
                case SpecialDate.Birthday_of_Nico:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ni_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ni_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(bv_ni_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(bv_ni_02);
                        }
                    }
                    break;

                case SpecialDate.NewYear:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_ny_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_ny_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_ny_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_ny_02);
                        }
                    }
                    break;
                case SpecialDate.Setsubun:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_sb_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_sb_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_sb_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_sb_02);
                        }
                    }
                    break;
                case SpecialDate.Valentine:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_v_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_v_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_v_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_v_02);
                        }
                    }
                    break;
                case SpecialDate.Hinamatsuri:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_hm_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hm_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_hm_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hm_02);
                        }
                    }
                    break;
                case SpecialDate.White_Valentine:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_wv_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_wv_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_wv_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_wv_02);
                        }
                    }
                    break;
                case SpecialDate.Tango:
                    if (!Audio.isPlaying){
                        Audio.PlayOneShot(sv_tg);
                    }
                    else{
                        Audio.Stop();
                        Audio.PlayOneShot(sv_tg);
                    }
                    break;
                case SpecialDate.Tanabata:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_tb_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_tb_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_tb_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_tb_02);
                        }
                    }
                    break;
                case SpecialDate.Jugoya:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_jg_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_jg_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_jg_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_jg_02);
                        }
                    }
                    break;
                case SpecialDate.Halloween:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_hw_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hw_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_hw_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_hw_02);
                        }
                    }
                    break;
                case SpecialDate.Chrismas:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_cm_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_cm_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_cm_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_cm_02);
                        }
                    }
                    break;
                case SpecialDate.Nenmatsu:
                    if (random<0.5f){
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_nm_01);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_nm_01);
                        }
                    }
                    else{
                        if (!Audio.isPlaying){
                            Audio.PlayOneShot(sv_nm_02);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(sv_nm_02);
                        }
                    }
                    break;
                
            }
        }
        else{
            // Reached on any day with no special date, and also on special dates when the first
            // draw was 0.25 or more. The fresh draw keeps the bands below from being skewed by
            // that first value.
            random = Random.value;
            // Bands are tested in ascending order, so each test only needs its upper bound. For
            // example, 0.37 fails < 0.1, < 0.2 and < 0.3, then passes < 0.4 and plays nv_04. Over
            // the whole chain, the eight nv clips together take 80% of ordinary clicks.
            if (random<0.1f){
                if (!Audio.isPlaying){
                    Audio.PlayOneShot(nv_01);
                }
                else{
                    Audio.Stop();
                    Audio.PlayOneShot(nv_01);
                }
            }
            else if (random<0.2f){
                if (!Audio.isPlaying){
                    Audio.PlayOneShot(nv_02);
                }
                else{
                    Audio.Stop();
                    Audio.PlayOneShot(nv_02);
                }
            }
            else if (random<0.3f){
                if (!Audio.isPlaying){
                    Audio.PlayOneShot(nv_03);
                }
                else{
                    Audio.Stop();
                    Audio.PlayOneShot(nv_03);
                }
            }
            else if (random<0.4f){
                if (!Audio.isPlaying){
                    Audio.PlayOneShot(nv_04);
                }
                else{
                    Audio.Stop();
                    Audio.PlayOneShot(nv_04);
                }
            }
            else if (random<0.5f){
                if (!Audio.isPlaying){
                    Audio.PlayOneShot(nv_05);
                }
                else{
                    Audio.Stop();
                    Audio.PlayOneShot(nv_05);
                }
            }
            else if (random<0.6f){
                if (!Audio.isPlaying){
                    Audio.PlayOneShot(nv_06);
                }
                else{
                    Audio.Stop();
                    Audio.PlayOneShot(nv_06);
                }
            }
            else if (random<0.7f){
                if (!Audio.isPlaying){
                    Audio.PlayOneShot(nv_07);
                }
                else{
                    Audio.Stop();
                    Audio.PlayOneShot(nv_07);
                }
            }
            else if (random<0.8f){
                if (!Audio.isPlaying){
                    Audio.PlayOneShot(nv_08);
                }
                else{
                    Audio.Stop();
                    Audio.PlayOneShot(nv_08);
                }
            }
            else if (random<0.9f){
                // A draw in [0.8, 0.9) plays the clip for the season computed above. Here Stop is
                // called without checking isPlaying, and the clip played is the same either way.
                // The switch covers all four Season values.
                switch (season){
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
            else{
                // Covers draws from 0.9 up to and including 1.0. A third draw then splits each
                // period 75/25, so an ordinary click gets the period's own clip with chance 0.1 ×
                // 0.75 = 7.5% and the shared clip with 2.5%.
                random = Random.value;
                switch (daytime){
                    case DayTime.Morning:
                        // Below 0.75 plays the period's own clip. Otherwise it plays dv_dt, which
                        // Afternoon also uses as its 25% alternative.
                        if (random<0.75f){
                            Audio.Stop(); // 時間帯を優先
                            Audio.PlayOneShot(dv_mo);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(dv_dt);
                        }
                        break;
                    case DayTime.Afternoon:
                        if (random<0.75f){
                            Audio.Stop();
                            Audio.PlayOneShot(dv_af);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(dv_dt);
                        }
                        break;
                    case DayTime.Evening:
                        // Evening and Night both fall back to dv_nt in their 25% share, just as
                        // Morning and Afternoon share dv_dt.
                        if (random<0.75f){
                            Audio.Stop();
                            Audio.PlayOneShot(dv_ev);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(dv_nt);
                        }
                        break;
                    case DayTime.Night:
                        // Night covers hours 0–5, so a click in the early morning before 06:00
                        // lands here and not in Morning.
                        if (random<0.75f){
                            Audio.Stop();
                            Audio.PlayOneShot(dv_ni);
                        }
                        else{
                            Audio.Stop();
                            Audio.PlayOneShot(dv_nt);
                        }
                        break;
                }
            }
        }
	}
}
