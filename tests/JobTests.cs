/*
 * Drives Program.Main end to end by feeding typed input through a redirected console and checking
 * what it prints. The Theory looks only at the last status line of each input script. The Facts
 * search the whole output for log lines such as "line complete", "Timer: RUN" and "Timer: STOP".
 * Main resets the scene itself, so each Play starts fresh.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class JobTests
{
    /// <summary>
    /// The trailing newline lets copies of Raise be joined into separate input lines.
    /// </summary>
    const string Raise = "<<raiseSuspicion GameController>>\n";

    /// <summary>
    /// Each call replaces the console reader and writer, so runs share neither input nor output.
    /// </summary>
    static string Play(string input)
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    /// <summary>
    /// TrimEnd drops the final newline before the split, so the last element is the status printed
    /// after the last input line.
    /// </summary>
    [Theory]
    [InlineData("wait 0.5", "fade 0.50")]
    [InlineData("wait 2\n<<fadeToBlack Fader>>\nwait 1\n<<fadeFromBlack Fader>>", "fade 0.80")]
    [InlineData("<<setFace Jade annoyedL>>\n<<setFace Jade neutralR>>", "face neutralR |")]
    [InlineData("<<setFace Jade annoyedL>>\n<<setFace Jade grumpy>>", "face annoyedL |")]
    [InlineData("<<set $gotFloppy to true>>", "floppy True plush False")]
    [InlineData("<<set $gotPlush to true>>", "floppy False plush True")]
    [InlineData(Raise + "wait 1", "bar True 0.33 |")]
    [InlineData(Raise + Raise + Raise + "wait 1", "bar True 1.00 red |")]
    [InlineData("key Return\nwait 15", "bar False 0.00 | timer 0 | guard False button True")]
    [InlineData("<<set $hasSeenBackroom to true>>\nkey Return\nwait 15", "bar True 0.00 | timer 0 | guard True button False")]
    [InlineData("mouse 50 300", "background 5.0,10.0")]
    public void LastStatusShows(string input, string expected) => Assert.Contains(expected, Play(input).TrimEnd().Split('\n')[^1]);

    [Fact]
    public void SpaceCompletesTheLine()
    {
        Assert.Contains("line complete", Play("key Space"));
        Assert.DoesNotContain("line complete", Play("key Return"));
    }

    [Fact]
    public void AnyKeyBeginsTheGameOnce() => Assert.Single(Regex.Matches(Play("key Return\nkey Space"), "Timer: RUN"));

    [Fact]
    public void TimerCountsDownAndStopsOnce()
    {
        var output = Play("key Return\nwait 16");
        Assert.Contains("timer 15 |", output);
        Assert.Single(Regex.Matches(output, "Timer: STOP"));
    }
}
