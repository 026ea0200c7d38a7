/*
 * Runs the start once and checks its captured console text: each case is one block of expected
 * output that must appear somewhere in it as a substring, so a case can span several printed lines
 * joined by \n and can start or end partway through a line.
 */
using System;
using System.IO;
using Xunit;

// One case a job, with its mistake: each checks lines that the start prints, computed by the
// game's scripts as the start joins them.
public class JobTests
{
    /// <summary>
    /// A static initializer, so Main runs once for every case, and its statics, such as DrillNow
    /// and the screens handler's Instance, carry over as in a single run.
    /// </summary>
    static readonly string Output = Run();

    static string Run()
    {
        StringWriter output = new StringWriter();
        // Redirects the whole process's console output and is not switched back afterwards.
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    [Theory]
    [InlineData("Untagged: Enter False; CleaningMachine, Crane: CleaningMachine, Enter True; left: Enter False")]
    [InlineData("Loaded: follow True, RCC False; in: follow False, RCC True, character False; back: follow True, RCC False, joystick True, canvas False")]
    [InlineData("Brushes before, while and after driving the cleaning machine: 5, 5 degrees")]
    [InlineData("Scoop 1: trigger True; not dropped: rocks on Bucket; dropped: rocks in Trailer, kinematic False, collider True; patch 0.85, trigger False, shown True; level complete False")]
    [InlineData("patch 0.55, trigger False, shown False; level complete True")]
    [InlineData("Released: height 1\nDrilled: gone after 11 steps, dust True, left: dust False; level complete False\nDrilled: gone after 11 steps, dust True, left: dust False; level complete True")]
    [InlineData("Roller, 501 frames: alpha 1.0019943")]
    [InlineData("Roller, opaque: alpha 1\n")]
    [InlineData("Start hid: map camera True, vehicles True, AI True\nPointer x -5: alphas 0, 0; brush x 0, z 0; level complete False\nPointer x 5: alphas 0, 0; brush x 0, z 0; level complete False\nPointer x 0: alphas 0.5, 0; brush x 1, z 9.5")]
    [InlineData("Pointer x 0: alphas 1, 0; brush x 1, z 9.5; level complete False\nRoller")]
    [InlineData("Camera closer: far alpha 1; level complete True")]
    [InlineData("No orbit camera: nothing set; orbit distance 5")]
    [InlineData("Before Initialize: cached False\nRegister Vungle Android ID  With VUNGLE_ANDROID_APP_ID")]
    [InlineData("After: cached True\nLog: Playing an ad for no user\nAd event is starting!")]
    [InlineData("Now: True\nLog: Playing an ad for a different user name\nAd event is starting!  Pause your game  animation or sound here.\nAd finished - watched time:15")]
    public void StartPrints(string lines)
    {
        // A substring check, so the order of lines matters only within one case.
        Assert.Contains(lines, Output);
    }
}
