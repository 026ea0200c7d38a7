using System;
using System.IO;
using Xunit;

// One test a job of shared/JOBS.md, with its mistake: each checks lines that the start prints, computed by the
// game's scripts as the start joins them.
public class JobTests
{
    static readonly string Output = Run();

    static string Run()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main();
        return output.ToString();
    }

    [Theory]
    [InlineData("1. Untagged: Enter False; CleaningMachine, Crane: CleaningMachine, Enter True; left: Enter False")]
    [InlineData("2. Loaded: follow True, RCC False; in: follow False, RCC True, character False; back: follow True, RCC False, joystick True, canvas False")]
    [InlineData("3. Brushes before, while and after driving the cleaning machine: 5, 5 degrees")]
    [InlineData("4. Scoop 1: trigger True; not dropped: rocks on Bucket; dropped: rocks in Trailer, kinematic False, collider True; patch 0.85, trigger False, shown True; level complete False")]
    [InlineData("patch 0.55, trigger False, shown False; level complete True")]
    [InlineData("5. Released: height 1\n5. Drilled: gone after 11 steps, dust True, left: dust False; 8. level complete False\n5. Drilled: gone after 11 steps, dust True, left: dust False; 8. level complete True")]
    [InlineData("6. Roller, 501 frames: alpha 1.0019943")]
    [InlineData("6. Roller, opaque: alpha 1\n")]
    [InlineData("7. Start hid: map camera True, vehicles True, AI True\n7. Pointer x -5: alphas 0, 0; brush x 0, z 0; 8. level complete False\n7. Pointer x 5: alphas 0, 0; brush x 0, z 0; 8. level complete False\n7. Pointer x 0: alphas 0.5, 0; brush x 1, z 9.5")]
    [InlineData("7. Pointer x 0: alphas 1, 0; brush x 1, z 9.5; 8. level complete False\n6.")]
    [InlineData("7. Camera closer: far alpha 1; 8. level complete True")]
    [InlineData("9. No orbit camera: nothing set; orbit distance 5")]
    [InlineData("10. Before Initialize: cached False\nRegister Vungle Android ID  With VUNGLE_ANDROID_APP_ID")]
    [InlineData("10. After: cached True\nLog: Playing an ad for no user\nAd event is starting!")]
    [InlineData("Now: True\nLog: Playing an ad for a different user name\nAd event is starting!  Pause your game  animation or sound here.\nAd finished - watched time:15")]
    public void StartPrints(string lines)
    {
        Assert.Contains(lines, Output);
    }
}
