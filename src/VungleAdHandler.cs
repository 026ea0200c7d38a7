/*
 * Static wrapper around the Vungle SDK. Initialize hands the Android and iOS app IDs from
 * MASHSettings to Vungle.init, then subscribes handlers that only log the SDK's start, finish,
 * playable-state and log events. The remaining methods pass straight through to the SDK's
 * availability check and its playAd overloads.
 */
using UnityEngine;

public class VungleAdHandler
{
	static System.Action OnAdVideoReward;

	static System.Action<AdFinishedEventArgs> OnAdFinishedEvent;

	static System.Action<bool> OnAdPlayableEvent;

	static System.Action<string> OnAdLogEvent;

	public static void Initialize()
	{
		Debug.Log("Register Vungle Android ID  With " + MASHSettings.getVUNGLE_APP_ID_ANDROID());
		Debug.Log("Register Vungle iOS ID  With " + MASHSettings.getVUNGLE_APP_ID_IOS());

		Vungle.init(MASHSettings.getVUNGLE_APP_ID_ANDROID(), MASHSettings.getVUNGLE_APP_ID_IOS(), "vungleTest");
		InitializeHandlers();
	}

	public static bool HasCachedAd()
	{
		return Vungle.isAdvertAvailable();
	}

	public static  void ShowVideoAd()
	{
		Vungle.playAd();
	}

	/// <summary>
	/// The incentivized and customized plays differ only in the boolean and user-name string passed
	/// to playAd.
	/// </summary>
	public static  void ShowVideoAdIncentivized()
	{
		Vungle.playAd(true, "example user name");
	}

	public static  void ShowVideoAdCustomized()
	{
		Vungle.playAd(false, "a different user name");
	}

	/// <summary>
	/// Each call adds another set of lambdas to the SDK events, so calling Initialize twice logs
	/// every event twice.
	/// </summary>
	public static  void InitializeHandlers()
	{
		Vungle.onAdStartedEvent += () =>
		{
			Debug.Log("Ad event is starting!  Pause your game  animation or sound here.");
		};

    Vungle.onAdFinishedEvent += (args) =>
    {

			Debug.Log("Ad finished - " +
                "watched time:" + args.TimeWatched +
                ", total duration:" + args.TotalDuration +
                ", was call to action clicked:" + args.WasCallToActionClicked +
                ", is completed view:" + args.IsCompletedView);
    };

	 Vungle.adPlayableEvent += (adPlayable) =>
	 {
		 Debug.Log("Ad's playable state has been changed! Now: " + adPlayable);
	 };

		Vungle.onLogEvent += (log) =>
		{
			Debug.Log("Log: " + log);
		};
	 
	}
}
