// Stand-in of the Vungle ad SDK, an ad service that is not rebuilt: no ad is cached before init; init caches one,
// and each play shows it as a completed view without a click, then caches the next.
using System;

public class AdFinishedEventArgs
{
    public double TimeWatched, TotalDuration;
    public bool WasCallToActionClicked, IsCompletedView;
}

public static class Vungle
{
    public static event Action onAdStartedEvent;
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<bool> adPlayableEvent;
    public static event Action<string> onLogEvent;
    static bool cached;

    public static void init(string androidId, string iosId, string windowsId)
    {
        cached = true;
        adPlayableEvent?.Invoke(true);
    }

    public static bool isAdvertAvailable() => cached;

    public static void playAd() => playAd(false, null);

    public static void playAd(bool incentivized, string user)
    {
        if (!cached)
        {
            onLogEvent?.Invoke("No ad is cached to play");
            return;
        }
        onLogEvent?.Invoke("Playing an ad for " + (user ?? "no user"));
        onAdStartedEvent?.Invoke();
        onAdFinishedEvent?.Invoke(new AdFinishedEventArgs { TimeWatched = 15, TotalDuration = 15, IsCompletedView = true });
        adPlayableEvent?.Invoke(false);
        adPlayableEvent?.Invoke(true);
    }
}
