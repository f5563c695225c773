/*
 * Checks each job of the example from outside. Each test runs the built program through
 * Example.Run in a fresh temporary directory at a fixed fake time and feeds it command lines. It
 * then matches the printed splash, sound and screen lines. It also reads back the four-line
 * settings file, which holds the character index, outfit index, volume and language in that order.
 */
using System.Text.RegularExpressions;
using Xunit;

/// <summary>One test a job: the splash, the start, the settings canvas and the clicks.</summary>
public class JobTests
{
    /// <summary>
    /// This is the text Color.ToString gives for the background and circle on the screen line:
    /// Kotori is character 0 and Rin is character 3.
    /// </summary>
    const string KotoriColours = "background RGBA(0.920, 0.920, 0.920, 1.000) | circle RGBA(0.750, 0.750, 0.750, 1.000)";
    const string RinColours = "background RGBA(1.000, 1.000, 0.900, 1.000) | circle RGBA(1.000, 1.000, 0.420, 1.000)";

    [Fact]
    public void SplashFadesInHoldsFadesOutAndLoadsMainScene()
    {
        string output = Example.Run(Example.NewDirectory(), Example.OrdinaryDay);

        // The backreference keeps only frames where both sprites print the same alpha.
        IEnumerable<string> alphas = Regex.Matches(output, @"^splash .* alpha (\S+) \1$", RegexOptions.Multiline)
            .Select(match => match.Groups[1].Value);
        // Twenty frames of 0.25 s: five steps of 1/6 up from 0, nine frames at 0.833, then four
        // steps down to 0.167, which appears three times in all.
        Assert.Equal(("0.000 0.167 0.333 0.500 0.667 0.833 0.833 0.833 0.833 0.833 0.833 0.833 0.833 0.833 "
            + "0.667 0.500 0.333 0.167 0.167 0.167").Split(' '), alphas);
        // With no input lines, only the screen printed once MainScene is built appears.
        Assert.Single(Example.Screens(output));
    }

    [Fact]
    public void FirstStartWritesTheDefaultSettingsAndShowsKotori()
    {
        string directory = Example.NewDirectory();

        string output = Example.Run(directory, Example.OrdinaryDay);

        // With no settings file, the first start writes the defaults.
        Assert.Equal(["0", "0", "1", "zh_CN"], File.ReadAllLines(Example.SettingsFile(directory)));
        Assert.Contains("Kotori_Maid(Clone) plays Kotori_Maid at volume 1", output);
        Assert.Equal($"screen: 南小鸟 | 女仆咖啡厅篇 | 音量 1 | En | {KotoriColours} | Kotori_Maid(Clone)", Example.Screens(output).Last());
    }

    [Fact]
    public void LaterStartRestoresTheSavedSettings()
    {
        string directory = Example.NewDirectory();
        File.WriteAllLines(Example.SettingsFile(directory), ["3", "1", "0.5", "en_US"]);

        string output = Example.Run(directory, Example.OrdinaryDay);

        Assert.Contains("Rin_Maid_Idolized(Clone) plays Rin_Maid_Idolized at volume 0.5", output);
        Assert.Equal($"screen: Rin | Maid Cafe(Idolized) | Volume 0.5 | 中 | {RinColours} | Rin_Maid_Idolized(Clone)", Example.Screens(output).Last());
        Assert.Equal(["3", "1", "0.5", "en_US"], File.ReadAllLines(Example.SettingsFile(directory)));
    }

    [Fact]
    public void ChoosingACharacterShowsHerInHerColoursAndSavesLine0()
    {
        string directory = Example.NewDirectory();

        string output = Example.Run(directory, Example.OrdinaryDay, "chara 3");

        Assert.Equal($"screen: 星空凛 | 女仆咖啡厅篇 | 音量 1 | En | {RinColours} | Rin_Maid(Clone)", Example.Screens(output).Last());
        Assert.Equal(["3", "0", "1", "zh_CN"], File.ReadAllLines(Example.SettingsFile(directory)));
    }

    [Fact]
    public void ChoosingAnOutfitShowsItAndSavesLine1()
    {
        string directory = Example.NewDirectory();

        string output = Example.Run(directory, Example.OrdinaryDay, "outfit 1");

        Assert.Equal($"screen: 南小鸟 | 女仆咖啡厅篇（觉醒） | 音量 1 | En | {KotoriColours} | Kotori_Maid_Idolized(Clone)", Example.Screens(output).Last());
        Assert.Equal(["0", "1", "1", "zh_CN"], File.ReadAllLines(Example.SettingsFile(directory)));
    }

    [Fact]
    public void TheVolumeSetsTheNextLineAndSavesLine2()
    {
        string directory = Example.NewDirectory();

        string output = Example.Run(directory, Example.OrdinaryDay, "volume 0.25", "click");

        // The last play line must come right before the last screen line, so the click after the
        // volume change plays at 0.25.
        Assert.Matches(@"Kotori_Maid\(Clone\) plays \w+ at volume 0.25\nscreen: .* 音量 0.25 .*\n$", output);
        Assert.Equal(["0", "0", "0.25", "zh_CN"], File.ReadAllLines(Example.SettingsFile(directory)));
    }

    [Fact]
    public void TheLanguageButtonSwitchesTheLabelsAndSavesLine3AndBack()
    {
        string directory = Example.NewDirectory();

        string output = Example.Run(directory, Example.OrdinaryDay, "lang");

        Assert.Equal($"screen: Kotori | Maid Cafe | Volume 1 | 中 | {KotoriColours} | Kotori_Maid(Clone)", Example.Screens(output).Last());
        Assert.Equal("en_US", File.ReadAllLines(Example.SettingsFile(directory))[3]);

        // The second run reuses the directory, so it starts from the saved en_US, and lang
        // switches back.
        output = Example.Run(directory, Example.OrdinaryDay, "lang");

        Assert.Equal($"screen: 南小鸟 | 女仆咖啡厅篇 | 音量 1 | En | {KotoriColours} | Kotori_Maid(Clone)", Example.Screens(output).Last());
        Assert.Equal("zh_CN", File.ReadAllLines(Example.SettingsFile(directory))[3]);
    }

    [Theory]
    [InlineData(0, "Kotori")]
    [InlineData(1, "Maki")]
    [InlineData(2, "Eli")]
    [InlineData(3, "Rin")]
    [InlineData(4, "Nozomi")]
    [InlineData(5, "Hanayo")]
    [InlineData(6, "Honoka")]
    [InlineData(7, "Nico")]
    [InlineData(8, "Umi")]
    public void EachClickOnAnOrdinaryDayPlaysOneEverydayLine(int chara, string character)
    {
        string[] everyday = ["nv_01", "nv_02", "nv_03", "nv_04", "nv_05", "nv_06", "nv_07", "nv_08", "sv_su", "dv_mo", "dv_dt"];

        string output = Example.Run(Example.NewDirectory(), Example.OrdinaryDay, [$"chara {chara}", .. Enumerable.Repeat("click", 20)]);

        // What each click printed stands between the screen line before it and its own.
        string[][] clicks = output.Split("screen: ").Skip(2).SkipLast(1)
            .Select(block => block.Split('\n').Skip(1).SkipLast(1).ToArray()).ToArray();
        // Piece 0 is the splash, and piece 1 is the start screen plus the chara output. The last
        // piece is the final screen. Each remaining piece is one click, trimmed of its screen text
        // and its trailing empty line.
        Assert.Equal(20, clicks.Length);
        // Stop prints only while a sound plays, so the newly shown character is still playing her
        // own clip at the first click.
        Assert.Equal($"{character}_Maid(Clone) stops", clicks[0][0]);
        foreach (string[] click in clicks)
        {
            // On an ordinary June morning the clip must be an everyday one: nv_01 to nv_08,
            // summer, morning or daytime.
            Match played = Regex.Match(click.Last(), $@"^{character}_Maid\(Clone\) plays (\w+) at volume 1$");
            Assert.Contains(played.Groups[1].Value, everyday);
            Assert.Single(click, line => line.Contains(" plays "));
        }
    }
}
