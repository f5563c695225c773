using System.Diagnostics;
using Xunit;

/// <summary>Runs the built example as a process, as a user starts it.</summary>
static class Example
{
    /// <summary>An ordinary day: June, a Monday morning, no special date.</summary>
    public const string OrdinaryDay = "2026-06-01 10:00:00";

    public static string NewDirectory() => Directory.CreateTempSubdirectory().FullName;

    /// <summary>The settings file, where UI.Start puts it for a run in this directory.</summary>
    public static string SettingsFile(string directory) => Path.Combine(directory, "Data\\data.dat");

    /// <summary>
    /// Runs the example in the directory under faketime at the given time, with TZ=UTC, feeds it the
    /// lines and returns what it printed once the input ends.
    /// </summary>
    public static string Run(string directory, string time, params string[] input)
    {
        ProcessStartInfo start = new ProcessStartInfo("faketime")
        {
            WorkingDirectory = directory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        foreach (string argument in new[] { time, "dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll") })
        {
            start.ArgumentList.Add(argument);
        }
        start.Environment["TZ"] = "UTC";
        using Process process = Process.Start(start);
        Task<string> output = process.StandardOutput.ReadToEndAsync();
        foreach (string line in input)
        {
            process.StandardInput.WriteLine(line);
        }
        process.StandardInput.Close();
        process.WaitForExit();
        Assert.Equal(0, process.ExitCode);
        return output.Result;
    }

    /// <summary>The screen lines, one for the start and one after each input line.</summary>
    public static string[] Screens(string output) =>
        output.Split('\n').Where(line => line.StartsWith("screen: ")).ToArray();
}
