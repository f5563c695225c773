using System;
using System.Globalization;

/// <summary>
/// The one special date that moves with the moon, for the characters' date checks.
/// </summary>
public static class LunarCalendar
{
    static readonly ChineseLunisolarCalendar lunisolar = new ChineseLunisolarCalendar();

    /// <summary>
    /// Jugoya is the 15th day of the 8th lunisolar month. A leap month at or before it pushes the
    /// 8th month to number 9.
    /// </summary>
    public static bool IsJugoya(DateTime day)
    {
        int leapMonth = lunisolar.GetLeapMonth(lunisolar.GetYear(day));
        int eighthMonth = leapMonth != 0 && leapMonth <= 8 ? 9 : 8;
        return lunisolar.GetMonth(day) == eighthMonth && lunisolar.GetDayOfMonth(day) == 15;
    }
}
