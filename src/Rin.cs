/*
 * Plays a voice clip each time the object it sits on is clicked, picked from the current local
 * date and time. Start copies its volume from the v field of the UI component on the object named
 * Canvas, then plays the clip already set on the source. OnMouseDown sorts the moment into a
 * special date, a season and a part of the day. It then rolls UnityEngine.Random.value up to three
 * times to choose one of the public AudioClip fields set in the Inspector. Before each
 * PlayOneShot, any voice still playing is stopped, so clicks replace voices instead of stacking
 * them.
 */
using UnityEngine;
using System;

public class Rin : MonoBehaviour
{
	/// <summary>
	/// Hour buckets set in OnMouseDown: hours 6–11 are Morning, 12–17 Afternoon, 18–23 Evening and
	/// 0–5 Night.
	/// </summary>
	private enum DayTime { Morning, Afternoon, Evening, Night }
	/// <summary>
	/// Three-month buckets: February–April is Spring, May–July Summer, August–October Fall, and
	/// November, December and January Winter.
	/// </summary>
	private enum Season { Spring, Summer, Fall, Winter }
	/// <summary>
	/// Dates that have their own clips. None means the click falls on no listed date, so only the
	/// ordinary pool can play.
	/// </summary>
	private enum SpecialDate 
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
	/// The AudioSource on this GameObject, fetched in Start. Every clip in this class plays through
	/// it.
	/// </summary>
	private AudioSource Audio;
	/// <summary>
	/// Overwritten with DateTime.Now at the top of each click, so this initial value is never read.
	/// </summary>
	private DateTime now = new DateTime();
	/// <summary>
	/// Reused for up to three rolls in one click. The first decides special versus ordinary, and
	/// later rolls pick a clip within the chosen group.
	/// </summary>
	private float random;
	/// <summary>
	/// nv_01 to nv_08 form the ordinary pool, one per 0.1 band of the ordinary roll. The bv_ clips
	/// serve the Birthday_of_ entries, as a _01/_02 pair where two exist.
	/// </summary>
	public AudioClip nv_01, nv_02, nv_03, nv_04, nv_05, nv_06, nv_07, nv_08, bv_01, bv_02, bv_ho_01, bv_ho_02;
	public AudioClip bv_um_01, bv_um_02, bv_er_01, bv_er_02, bv_no, bv_ni_01, bv_ni_02, bv_ha_01, bv_ha_02;
	public AudioClip bv_ko_01, bv_ko_02, bv_ma;
	/// <summary>
	/// The sv_ pairs serve the non-birthday special dates, chosen by the second roll in the same
	/// way as the birthday pairs.
	/// </summary>
	public AudioClip sv_ny_01, sv_ny_02, sv_sb_01, sv_sb_02, sv_v_01, sv_v_02, sv_hm_01, sv_hm_02, sv_wv_01;
	public AudioClip sv_wv_02, sv_tg, sv_tb_01, sv_tb_02, sv_jg_01, sv_jg_02, sv_hw_01, sv_hw_02;
	public AudioClip sv_cm_01, sv_cm_02, sv_nm_01, sv_nm_02;
	/// <summary>
	/// dv_mo, dv_af, dv_ev and dv_ni are the usual pick for each DayTime. dv_dt (Morning,
	/// Afternoon) or dv_nt (Evening, Night) is the 25% alternative.
	/// </summary>
	public AudioClip dv_dt, dv_nt, dv_mo, dv_af, dv_ev, dv_ni;
	/// <summary>
	/// One clip per Season value, used in the 0.8–0.9 band of the ordinary roll.
	/// </summary>
	public AudioClip sv_sp, sv_su, sv_fa, sv_wi;
	/// <summary>
	/// These three are all recomputed at the start of every click, so they carry nothing from one
	/// click to the next.
	/// </summary>
	private SpecialDate specialdate;
	private Season season;
	private DayTime daytime;

	void Start ()
	{
		// GameObject.Find returns null when no object has this name, and the next line would then
		// throw.
		GameObject ui = GameObject.Find ("Canvas");
		Audio = GetComponent<AudioSource> ();
		Audio.volume = ui.GetComponent<UI> ().v;
		// Plays the clip set on the AudioSource itself, not one of the clip fields.
		Audio.Play ();
	}

	void Update ()
	{
	
	}

	/// <summary>
	/// Unity calls this when the pointer is pressed over this object's collider. The date, season
	/// and hour must be classified before any roll, because the switches below read the fields
	/// those steps set.
	/// </summary>
	private void OnMouseDown ()
	{
		// One snapshot, so the month, day and hour all describe the same instant.
		now = DateTime.Now;

		//specialdate
		if (now.Month == 8 && now.Day == 3) 
		{
			// The first match in this chain wins. Dates compare month and day only, so each one
			// fires every year. LunarCalendar.IsJugoya is asked only after every earlier fixed
			// date has failed.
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
		else if (LunarCalendar.IsJugoya (now)) 
		{
			// Reached only when IsJugoya returned true and no earlier fixed date matched. If it
			// ever returns true on one of the dates checked below it, Jugoya wins.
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
			// No listed date applies, so the 25% special roll is skipped and the ordinary pool
			// always plays.
			specialdate = SpecialDate.None;
		}

		//season
		if (now.Month >= 2 && now.Month <= 4) 
		{
			// Example: a click on 31 January has Month 1, fails all three ranges and lands in
			// Winter.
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

		//daytime
		if (now.Hour > 5 && now.Hour <= 11) 
		{
			// Hour runs from 0 to 23. The strict lower bounds put hour 5 in Night, 6 in Morning,
			// 11 still in Morning and 12 in Afternoon.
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
			// Only hours 0 through 5 reach this branch.
			daytime = DayTime.Night;
		}
		
		// First roll. A value below 0.25 on a special date plays a special clip, about one click
		// in four on such a day. Otherwise, and on every ordinary day, the else branch plays.
		random = UnityEngine.Random.value;
		if (random < 0.25f && specialdate != SpecialDate.None) 
		{
			// A fresh roll makes the _01 versus _02 choice independent of the first roll. Below
			// 0.5 picks _01.
			random = UnityEngine.Random.value;
			switch (specialdate) 
			{
			case SpecialDate.Birthday_of_Honoka:
				if (random < 0.5f) 
				{
					// If the source is busy, Stop cuts off the running voice first so the new one
					// does not overlap it. Both paths end by playing the same clip.
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_ho_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_ho_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_ho_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_ho_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Kotori:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_ko_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_ko_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_ko_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_ko_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Umi:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_um_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_um_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_um_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_um_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Hanayo:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_ha_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_ha_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_ha_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_ha_02);
					}
				}
				break;
			// This entry uses bv_01 and bv_02 rather than a name-tagged bv_ pair.
			case SpecialDate.Birthday_of_Rin:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_02);
					}
				}
				break;
			// Only one clip exists here, so the second roll is ignored. Birthday_of_Nozomi and
			// Tango behave the same way.
			case SpecialDate.Birthday_of_Maki:
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (bv_ma);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (bv_ma);
				}
				break;
			case SpecialDate.Birthday_of_Eri:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_er_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_er_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_er_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_er_02);
					}
				}
				break;
			case SpecialDate.Birthday_of_Nozomi:
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (bv_no);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (bv_no);
				}
				break;
			case SpecialDate.Birthday_of_Nico:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_ni_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_ni_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (bv_ni_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (bv_ni_02);
					}
				}
				break;
			case SpecialDate.NewYear:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_ny_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_ny_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_ny_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_ny_02);
					}
				}
				break;
			case SpecialDate.Setsubun:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_sb_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_sb_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_sb_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_sb_02);
					}
				}
				break;
			case SpecialDate.Valentine:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_v_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_v_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_v_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_v_02);
					}
				}
				break;
			case SpecialDate.Hinamatsuri:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_hm_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_hm_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_hm_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_hm_02);
					}
				}
				break;
			case SpecialDate.White_Valentine:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_wv_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_wv_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_wv_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_wv_02);
					}
				}
				break;
			case SpecialDate.Tango:
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (sv_tg);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (sv_tg);
				}
				break;
			case SpecialDate.Tanabata:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_tb_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_tb_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_tb_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_tb_02);
					}
				}
				break;
			case SpecialDate.Jugoya:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_jg_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_jg_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_jg_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_jg_02);
					}
				}
				break;
			case SpecialDate.Halloween:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_hw_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_hw_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_hw_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_hw_02);
					}
				}
				break;
			case SpecialDate.Chrismas:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_cm_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_cm_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_cm_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_cm_02);
					}
				}
				break;
			case SpecialDate.Nenmatsu:
				if (random < 0.5f) 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_nm_01);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_nm_01);
					}
				} 
				else 
				{
					if (!Audio.isPlaying) 
					{
						Audio.PlayOneShot (sv_nm_02);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (sv_nm_02);
					}
				}
				break;
			}
		} 
		else 
		{
			// The ordinary roll is split into ten bands of 0.1: eight fixed clips, then a season
			// clip, then a part-of-day clip. Example: 0.37 fails the tests against 0.1, 0.2 and
			// 0.3 and plays nv_04.
			random = UnityEngine.Random.value;
			if (random < 0.1f) 
			{
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (nv_01);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (nv_01);
				}
			} 
			else if (random < 0.2f) 
			{
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (nv_02);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (nv_02);
				}
			} 
			else if (random < 0.3f) 
			{
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (nv_03);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (nv_03);
				}
			} 
			else if (random < 0.4f) 
			{
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (nv_04);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (nv_04);
				}
			} 
			else if (random < 0.5f) 
			{
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (nv_05);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (nv_05);
				}
			} 
			else if (random < 0.6f) 
			{
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (nv_06);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (nv_06);
				}
			} 
			else if (random < 0.7f) 
			{
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (nv_07);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (nv_07);
				}
			} 
			else if (random < 0.8f) 
			{
				if (!Audio.isPlaying) 
				{
					Audio.PlayOneShot (nv_08);
				} 
				else 
				{
					Audio.Stop ();
					Audio.PlayOneShot (nv_08);
				}
			} 
			else if (random < 0.9f) 
			{
				// Band 0.8 up to 0.9 plays the clip for the season computed above. Stop is called
				// without checking isPlaying, to the same end as the branches above.
				switch (season) 
				{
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
			else 
			{
				// Reached for 0.9 and above, including 1.0, since Random.value can return 1. A
				// third roll then gives the usual part-of-day clip below 0.75 and the shared
				// alternative otherwise.
				random = UnityEngine.Random.value;
				switch (daytime) 
				{
				// Example: a click at 08:00 with a third roll of 0.8 is Morning but fails the 0.75
				// test, so dv_dt plays.
				case DayTime.Morning:
					if (random < 0.75f) 
					{
						Audio.Stop ();
						Audio.PlayOneShot (dv_mo);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (dv_dt);
					}
					break;
				case DayTime.Afternoon:
					if (random < 0.75f) 
					{
						Audio.Stop ();
						Audio.PlayOneShot (dv_af);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (dv_dt);
					}
					break;
				// Evening and Night share dv_nt as their alternative, just as Morning and
				// Afternoon share dv_dt.
				case DayTime.Evening:
					if (random < 0.75f) 
					{
						Audio.Stop ();
						Audio.PlayOneShot (dv_ev);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (dv_nt);
					}
					break;
				case DayTime.Night:
					if (random < 0.75f) 
					{
						Audio.Stop ();
						Audio.PlayOneShot (dv_ni);
					} 
					else 
					{
						Audio.Stop ();
						Audio.PlayOneShot (dv_nt);
					}
					break;
				}
			}
		}
	}
}
