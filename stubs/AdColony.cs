// Stand-in for the ad SDK: no ad network; a configured zone always has a video, and showing one plays nothing but reports through the callbacks.
public static class AdColony
{
	public delegate void VideoFinishedDelegate(bool adShown);
	public delegate void V4VCResultDelegate(bool success, string name, int amount);

	public static VideoFinishedDelegate OnVideoFinished;
	public static V4VCResultDelegate OnV4VCResult;

	/// <summary>The reward that the zone is set up to give.</summary>
	public static string RewardName = "Coins";
	public static int RewardAmount = 50;

	static string configuredApp;
	static string[] configuredZones = new string[0];

	public static void Configure(string version, string appId, params string[] zoneIds)
	{
		configuredApp = appId;
		configuredZones = zoneIds;
	}

	public static bool IsVideoAvailable(string zoneId)
	{
		return !string.IsNullOrEmpty(configuredApp) && System.Array.IndexOf(configuredZones, zoneId) >= 0;
	}

	/// <summary>Shows a rewarded video of the zone; reports it finished and rewarded.</summary>
	public static bool ShowV4VC(string zoneId)
	{
		if (!IsVideoAvailable(zoneId)) return false;
		OnVideoFinished?.Invoke(true);
		OnV4VCResult?.Invoke(true, RewardName, RewardAmount);
		return true;
	}
}
