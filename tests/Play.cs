using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the Player's commands from a fresh start and gives back what it printed.
static class Play
{
    public const string ToMissions = "wait 2\nclick 145 710";
    public const string ToLevels = ToMissions + "\nclick 881 660";
    public const string ToGame = ToLevels + "\nclick 445 339";
    public const string Shoot = "click 900 660";
    public const string AimRight = "touch moved 200 400 450 0";

    static StringWriter report;

    public static string Start(string commands)
    {
        report = new StringWriter();
        Engine.Report = report;
        Program.Start();
        Then(commands);
        return report.ToString();
    }

    // More commands in the same run; only what they print.
    public static string Then(string commands)
    {
        int from = report.GetStringBuilder().Length;
        foreach (var line in commands.Split('\n')) Program.Run(line);
        return report.ToString().Substring(from);
    }

    public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(g => g.name == name);
}
