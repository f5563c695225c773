using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// The date, season, hour and settings rules that the jobs rest on. Each character class holds its
/// own copy of the date rules, so each case clicks all nine a few hundred times in one run.
/// </summary>
public class RuleTests
{
    static readonly string[] Characters = ["Kotori", "Maki", "Eli", "Rin", "Nozomi", "Hanayo", "Honoka", "Nico", "Umi"];

    /// <summary>
    /// Each character plays each of its special lines and the season and hour lines, and nothing else
    /// but nv_01 to nv_08 and the hour's shared line.
    /// </summary>
    static void AssertEachCharacterPlays(string time, Func<string, string[]> special, string season, string hour, string shared)
    {
        string[] input = Enumerable.Range(0, Characters.Length)
            .SelectMany(chara => Enumerable.Repeat("click", 300).Prepend($"chara {chara}")).ToArray();
        ILookup<string, string> played = Regex.Matches(Example.Run(Example.NewDirectory(), time, input),
                @"^(\w+?)_Maid\(Clone\) plays (\w+) at", RegexOptions.Multiline)
            .Where(match => !match.Groups[2].Value.Contains("_Maid"))
            .ToLookup(match => match.Groups[1].Value, match => match.Groups[2].Value);

        IEnumerable<string> faults = Characters.SelectMany(character =>
        {
            string[] required = [.. special(character), season, hour];
            string[] allowed = [.. required, "nv_01", "nv_02", "nv_03", "nv_04", "nv_05", "nv_06", "nv_07", "nv_08", shared];
            return required.Except(played[character]).Select(clip => $"{character} never plays {clip}")
                .Concat(played[character].Except(allowed).Select(clip => $"{character} plays {clip}"));
        });
        Assert.Empty(faults);
    }

    /// <summary>
    /// A birthday names its member and the lines' prefix; a holiday only the prefix. bv_ma, bv_no and
    /// sv_tg are single lines, the others pairs. Where characters are named, only they have the date.
    /// </summary>
    [Theory]
    [InlineData("2026-08-03", "sv_fa", "Honoka", "bv_ho")]
    [InlineData("2026-09-12", "sv_fa", "Kotori", "bv_ko")]
    [InlineData("2026-03-15", "sv_sp", "Umi", "bv_um")]
    [InlineData("2026-01-17", "sv_wi", "Hanayo", "bv_ha")]
    [InlineData("2026-11-01", "sv_wi", "Rin", "bv_ri")]
    [InlineData("2026-04-19", "sv_sp", "Maki", "bv_ma")]
    [InlineData("2026-10-21", "sv_fa", "Eli", "bv_er")]
    [InlineData("2026-06-09", "sv_su", "Nozomi", "bv_no")]
    [InlineData("2024-07-22", "sv_su", "Nico", "bv_ni")] // a Monday from 15 to 22 July: the birthday comes first
    [InlineData("2026-01-01", "sv_wi", null, "sv_ny")]
    [InlineData("2026-02-03", "sv_sp", null, "sv_sb")]
    [InlineData("2026-02-14", "sv_sp", null, "sv_v")]
    [InlineData("2026-03-03", "sv_sp", null, "sv_hm")]
    [InlineData("2026-03-14", "sv_sp", null, "sv_wv")]
    [InlineData("2026-05-05", "sv_su", null, "sv_tg")]
    [InlineData("2026-10-31", "sv_fa", null, "sv_hw")]
    [InlineData("2026-12-25", "sv_wi", null, "sv_cm")]
    [InlineData("2026-12-31", "sv_wi", null, "sv_nm")]
    [InlineData("2026-07-20", "sv_su", null, "sv_uh", "Honoka", "Kotori", "Umi")] // a Monday from 15 to 22 July
    [InlineData("2026-07-21", "sv_su", null, null)] // the Tuesday after
    [InlineData("2026-07-07", "sv_su", null, "sv_tb")]
    [InlineData("2026-09-25", "sv_fa", null, "sv_jg")] // Jugoya in a year with no leap month
    [InlineData("2025-10-06", "sv_fa", null, "sv_jg")] // after a leap sixth month
    [InlineData("2014-09-08", "sv_fa", null, "sv_jg")] // before a leap ninth month
    public void SpecialDatesPlayTheirLines(string date, string season, string member, string lines, params string[] only)
    {
        AssertEachCharacterPlays(date + " 10:00:00", character =>
            lines == null || only.Length > 0 && !only.Contains(character) ? []
            : character == member ? (member is "Maki" or "Nozomi" ? ["bv_01"] : ["bv_01", "bv_02"])
            : lines is "bv_ma" or "bv_no" or "sv_tg" ? [lines]
            : [lines + "_01", lines + "_02"], season, "dv_mo", "dv_dt");
    }

    [Theory]
    [InlineData("2026-01-31", "sv_wi")]
    [InlineData("2026-02-01", "sv_sp")]
    [InlineData("2026-04-30", "sv_sp")]
    [InlineData("2026-05-01", "sv_su")]
    [InlineData("2026-07-31", "sv_su")]
    [InlineData("2026-08-01", "sv_fa")]
    [InlineData("2026-10-30", "sv_fa")]
    [InlineData("2026-11-02", "sv_wi")]
    public void SeasonsChangeAtTheirMonthEdges(string date, string season)
    {
        AssertEachCharacterPlays(date + " 10:00:00", character => [], season, "dv_mo", "dv_dt");
    }

    [Theory]
    [InlineData("05:59:00", "dv_ni", "dv_nt")]
    [InlineData("06:00:00", "dv_mo", "dv_dt")]
    [InlineData("11:59:00", "dv_mo", "dv_dt")]
    [InlineData("12:00:00", "dv_af", "dv_dt")]
    [InlineData("17:59:00", "dv_af", "dv_dt")]
    [InlineData("18:00:00", "dv_ev", "dv_nt")]
    public void HoursChangeAtTheirEdges(string time, string hour, string shared)
    {
        AssertEachCharacterPlays("2026-06-01 " + time, character => [], "sv_su", hour, shared);
    }

    /// <summary>The saved file is Rin, idolized, at half volume, with one line that is not a number.</summary>
    [Theory]
    [InlineData(0, "音量 0.5", "Kotori_Maid_Idolized(Clone)")]
    [InlineData(1, "音量 0.5", "Rin_Maid(Clone)")]
    [InlineData(2, "音量 0", "Rin_Maid_Idolized(Clone)")]
    public void ASavedLineThatIsNotANumberStartsFromZero(int line, string volume, string shown)
    {
        string directory = Example.NewDirectory();
        string[] settings = ["3", "1", "0.5", "zh_CN"];
        settings[line] = "x";
        File.WriteAllLines(Example.SettingsFile(directory), settings);

        string screen = Example.Screens(Example.Run(directory, Example.OrdinaryDay)).Last();

        Assert.Contains($" | {volume} | ", screen);
        Assert.EndsWith($" | {shown}", screen);
    }
}
