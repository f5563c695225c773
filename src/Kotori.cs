/*
 * Plays a short voice clip each time the object is clicked, chosen from the current local date and
 * time plus random draws. Each click first sorts today into one of the special dates or none, the
 * month into one of four seasons and the hour into one of four day parts, and stores all three in
 * fields. A first draw gives a special date a one-in-four chance of playing its own clips.
 * Otherwise a second draw picks one of eight general clips, a season clip or a time-of-day clip.
 * Start must have run so the AudioSource is cached, because every clip plays through that single
 * source, which stops anything already playing.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Kotori : MonoBehaviour {
	/// <summary>
	/// Cached in Start and used by every click, so all playback goes through this one source.
	/// </summary>
	private AudioSource Audio;
	/// <summary>
	/// Local clock reading taken at the start of each click, so every date, season and hour test in
	/// that click reads the same value.
	/// </summary>
	private DateTime now;

	/// <summary>
	/// Holds the latest draw from UnityEngine.Random.value, which lies in 0 to 1 inclusive. Each
	/// new draw in a click overwrites it, so every decision uses a fresh value.
	/// </summary>
	private float random;

	/// <summary>
	/// General clips, each played with a 10 percent chance whenever the special-date path is not
	/// taken. Public clip fields are assigned in the Unity Inspector.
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
	/// Clips for the special dates. Most dates have an _01/_02 pair split evenly by a draw. bv_ma,
	/// bv_no and sv_tg are the only clips for their dates and always play when their date is
	/// chosen.
	/// </summary>
	public AudioClip bv_01;
	public AudioClip bv_02;
	public AudioClip bv_ho_01;
	public AudioClip bv_ho_02;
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
	public AudioClip sv_uh_01;
	public AudioClip sv_uh_02;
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
	/// Time-of-day clips. dv_mo, dv_af, dv_ev and dv_ni each cover one day part at 75 percent.
	/// dv_dt is the 25 percent alternate for morning and afternoon, and dv_nt is the alternate for
	/// evening and night.
	/// </summary>
	public AudioClip dv_dt;
	public AudioClip dv_nt;
	public AudioClip dv_mo;
	public AudioClip dv_af;
	public AudioClip dv_ev;
	public AudioClip dv_ni;

	/// <summary>
	/// One clip per season, picked by the season field.
	/// </summary>
	public AudioClip sv_sp;
	public AudioClip sv_su;
	public AudioClip sv_fa;
	public AudioClip sv_wi;

	/// <summary>
	/// Set on each click by the date chain in OnMouseDown. None means no special clip can play.
	/// </summary>
	private SpecialDate specialdate;

	/// <summary>
	/// Member order does not affect selection. The if chain in OnMouseDown decides which member
	/// applies, and the switch maps each member except None to its clips.
	/// </summary>
	private enum SpecialDate{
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
	};

	/// <summary>
	/// Set on each click from the month alone.
	/// </summary>
	private Season season;

	private enum Season{
		Spring,
		Summer,
		Fall,
		Winter
	};

	/// <summary>
	/// Set on each click from the hour alone.
	/// </summary>
	private DayTime daytime;

	private enum DayTime{
		Morning,
		Afternoon,
		Evening,
		Night
	};

	/// <summary>
	/// Requires a GameObject named Canvas that carries the UI component, and an AudioSource on this
	/// object. If either is missing, GameObject.Find or GetComponent yields null and the next
	/// access throws.
	/// </summary>
	void Start () {
		GameObject canvas = GameObject.Find ("Canvas");
		Audio = GetComponent<AudioSource> ();
		// The volume is copied once, so a later change to v on that component is not picked up by
		// this source.
		Audio.volume = canvas.GetComponent<UI> ().v;
		now = new DateTime ();
		// Plays whatever clip is assigned to the AudioSource itself, which is separate from the
		// clip fields used on clicks.
		Audio.Play ();
	}

	void Update () {
	}

	/// <summary>
	/// Unity calls this when the pointer is pressed over this object's collider. It recomputes
	/// date, season and day part, then uses up to three random draws to choose one clip.
	/// </summary>
	void OnMouseDown () {
		now = DateTime.Now;
		// The first matching test wins, so order matters. On 22 July the birthday test runs before
		// the Monday test. A day for which IsJugoya returns true counts as Jugoya only if no
		// earlier test matched, and it is checked before the Halloween, Christmas and year-end
		// tests.
		if (now.Month == 8 && now.Day == 3) {
			specialdate = SpecialDate.Birthday_of_Honoka;
		} else if (now.Month == 9 && now.Day == 12) {
			specialdate = SpecialDate.Birthday_of_Kotori;
		} else if (now.Month == 3 && now.Day == 15) {
			specialdate = SpecialDate.Birthday_of_Umi;
		} else if (now.Month == 1 && now.Day == 17) {
			specialdate = SpecialDate.Birthday_of_Hanayo;
		} else if (now.Month == 11 && now.Day == 1) {
			specialdate = SpecialDate.Birthday_of_Rin;
		} else if (now.Month == 4 && now.Day == 19) {
			specialdate = SpecialDate.Birthday_of_Maki;
		} else if (now.Month == 10 && now.Day == 21) {
			specialdate = SpecialDate.Birthday_of_Eri;
		} else if (now.Month == 6 && now.Day == 9) {
			specialdate = SpecialDate.Birthday_of_Nozomi;
		} else if (now.Month == 7 && now.Day == 22) {
			specialdate = SpecialDate.Birthday_of_Nico;
		} else if (now.Month == 1 && now.Day == 1) {
			specialdate = SpecialDate.NewYear;
		} else if (now.Month == 2 && now.Day == 3) {
			specialdate = SpecialDate.Setsubun;
		} else if (now.Month == 2 && now.Day == 14) {
			specialdate = SpecialDate.Valentine;
		} else if (now.Month == 3 && now.Day == 3) {
			specialdate = SpecialDate.Hinamatsuri;
		} else if (now.Month == 3 && now.Day == 14) {
			specialdate = SpecialDate.White_Valentine;
		} else if (now.Month == 5 && now.Day == 5) {
			specialdate = SpecialDate.Tango;
		} else if (now.Month == 7 && now.Day == 7) {
			specialdate = SpecialDate.Tanabata;
		} else if (now.Month == 7 && now.DayOfWeek == DayOfWeek.Monday && now.Day <= 22 && now.Day >= 15) {
			specialdate = SpecialDate.Uminohi;
		} else if (LunarCalendar.IsJugoya (now)) {
			specialdate = SpecialDate.Jugoya;
		} else if (now.Month == 10 && now.Day == 31) {
			specialdate = SpecialDate.Halloween;
		} else if (now.Month == 12 && now.Day == 25) {
			specialdate = SpecialDate.Chrismas;
		} else if (now.Month == 12 && now.Day == 31) {
			specialdate = SpecialDate.Nenmatsu;
		} else {
			specialdate = SpecialDate.None;
		}

		// Months 2 to 4 are spring, 5 to 7 summer and 8 to 10 autumn. The rest, 11, 12 and 1, fall
		// through to winter.
		if (now.Month >= 2 && now.Month <= 4) {
			season = Season.Spring;
		} else if (now.Month >= 5 && now.Month <= 7) {
			season = Season.Summer;
		} else if (now.Month >= 8 && now.Month <= 10) {
			season = Season.Fall;
		} else {
			season = Season.Winter;
		}

		// Hours 6 to 11 are morning, 12 to 17 afternoon and 18 to 23 evening, and hours 0 to 5
		// reach night through the final else.
		if (now.Hour > 5 && now.Hour <= 11) {
			daytime = DayTime.Morning;
		} else if (now.Hour > 11 && now.Hour <= 17) {
			daytime = DayTime.Afternoon;
		} else if (now.Hour > 17 && now.Hour <= 23) {
			daytime = DayTime.Evening;
		} else {
			daytime = DayTime.Night;
		}
		// The first draw gates the special-date path. On a special date that path is taken a
		// quarter of the time, and on any other day it is never taken.
		random = UnityEngine.Random.value;
		if (random < 0.25f && specialdate != SpecialDate.None) {
			// Redrawn because the gate left random below 0.25, which would always pass the 0.5
			// test below and pick the _01 clip. With a fresh value, each clip of a pair has an
			// overall chance of 0.25 times 0.5, or 12.5 percent per click.
			random = UnityEngine.Random.value;
			switch (specialdate) {
			case SpecialDate.Birthday_of_Honoka:
				if (random < 0.5f) {
					// If the source is already sounding, it is stopped before the new one-shot so
					// two voices do not overlap. The same pattern repeats in every case below.
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_ho_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_ho_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_ho_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_ho_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Kotori:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Umi:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_um_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_um_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_um_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_um_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Hanayo:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_ha_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_ha_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_ha_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_ha_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Rin:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_ri_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_ri_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_ri_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_ri_02);
					}
				}
				break;
			// Single-clip case: the second draw is ignored and bv_ma plays on every special-path
			// click of this date.
			case SpecialDate.Birthday_of_Maki:
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (bv_ma);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (bv_ma);
				}
				break;
			case SpecialDate.Birthday_of_Eri:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_er_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_er_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_er_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_er_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Nozomi:
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (bv_no);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (bv_no);
				}
				break;
			case SpecialDate.Birthday_of_Nico:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_ni_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_ni_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (bv_ni_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (bv_ni_02);
					}
				}
				break;
			case SpecialDate.NewYear:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_ny_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_ny_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_ny_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_ny_02);
					}
				}
				break;
			case SpecialDate.Setsubun:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_sb_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_sb_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_sb_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_sb_02);
					}
				}
				break;
			case SpecialDate.Valentine:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_v_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_v_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_v_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_v_02);
					}
				}
				break;
			case SpecialDate.Hinamatsuri:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_hm_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_hm_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_hm_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_hm_02);
					}
				}
				break;
			case SpecialDate.White_Valentine:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_wv_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_wv_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_wv_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_wv_02);
					}
				}
				break;
			// Also a single-clip case, so sv_tg plays whatever the draw.
			case SpecialDate.Tango:
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (sv_tg);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (sv_tg);
				}
				break;
			case SpecialDate.Uminohi:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_uh_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_uh_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_uh_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_uh_02);
					}
				}
				break;
			case SpecialDate.Tanabata:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_tb_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_tb_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_tb_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_tb_02);
					}
				}
				break;
			case SpecialDate.Jugoya:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_jg_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_jg_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_jg_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_jg_02);
					}
				}
				break;
			case SpecialDate.Halloween:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_hw_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_hw_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_hw_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_hw_02);
					}
				}
				break;
			case SpecialDate.Chrismas:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_cm_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_cm_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_cm_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_cm_02);
					}
				}
				break;
			case SpecialDate.Nenmatsu:
				if (random < 0.5f) {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_nm_01);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_nm_01);
					}
				} else {
					if (!Audio.isPlaying) {
						Audio.PlayOneShot (sv_nm_02);
					} else {
						Audio.Stop ();
						Audio.PlayOneShot (sv_nm_02);
					}
				}
				break;
			}



		} else {
			// Redrawn because on special dates the gate value here is at least 0.25, which would
			// skip nv_01 and nv_02 and shift the buckets. The fresh value lands in a tenth-wide
			// bucket. Below 0.8 picks one of eight general clips, 0.8 to below 0.9 picks the
			// season clip, and the rest, including an exact 1.0, picks a day-part clip.
			random = UnityEngine.Random.value;
			if (random < 0.1f) {
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (nv_01);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (nv_01);
				}
			} else if (random < 0.2f) {
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (nv_02);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (nv_02);
				}
			} else if (random < 0.3f) {
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (nv_03);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (nv_03);
				}
			} else if (random < 0.4f) {
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (nv_04);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (nv_04);
				}
			} else if (random < 0.5f) {
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (nv_05);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (nv_05);
				}
			} else if (random < 0.6f) {
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (nv_06);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (nv_06);
				}
			} else if (random < 0.7f) {
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (nv_07);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (nv_07);
				}
			} else if (random < 0.8f) {
				if (!Audio.isPlaying) {
					Audio.PlayOneShot (nv_08);
				} else {
					Audio.Stop ();
					Audio.PlayOneShot (nv_08);
				}
			} else if (random < 0.9f) {
				// Stop is called without the isPlaying check here. Stopping an idle source does
				// nothing, so the result matches the pattern above.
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
			}else{
				// Redrawn because the value here is at least 0.9. Three quarters of the fresh
				// range goes to the day part's own clip. For example, a morning click on a
				// non-special day plays dv_mo with chance 0.1 times 0.75, or 7.5 percent, and
				// dv_dt with 2.5 percent.
				random = UnityEngine.Random.value;
				switch(daytime){
				case DayTime.Morning:
					if (random < 0.75f) {
						Audio.Stop ();
						Audio.PlayOneShot (dv_mo);
					}else{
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
				// Night covers hours 0 to 5 and shares dv_nt with evening as its alternate clip.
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
