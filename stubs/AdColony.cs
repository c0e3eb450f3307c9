// Stand-in for AdColony's rewarded-video SDK, an ad service that is not rebuilt: zones get a video only when the host serves one.
using System.Collections.Generic;

public static class AdColony
{
	public delegate void AvailabilityChange(bool available, string zoneId);
	public delegate void V4VCResult(bool success, string currencyName, int amount);

	public static AvailabilityChange OnAdAvailabilityChange;
	public static V4VCResult OnV4VCResult;

	// The reward of every zone, as the ad network's dashboard holds it.
	public static string currencyName = "coins";
	public static int currencyAmount = 1;

	static string[] zones = new string[0];
	static readonly HashSet<string> ready = new HashSet<string>();

	/// <summary>
	/// Unlike the SDK, this stub ignores appVersion and appId.
	/// </summary>
	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		zones = zoneIds;
		ready.Clear();
	}

	public static bool IsVideoAvailable(string zoneId) { return ready.Contains(zoneId); }

	public static void OfferV4VC(bool showPopups, string zoneId)
	{
		if (!ready.Remove(zoneId)) return;
		OnAdAvailabilityChange?.Invoke(false, zoneId);
		OnV4VCResult?.Invoke(true, currencyName, currencyAmount);
	}

	// The host's call: the ad network has a video ready in each configured zone.
	public static void ServeVideo()
	{
		foreach (string zone in zones)
			if (ready.Add(zone)) OnAdAvailabilityChange?.Invoke(true, zone);
	}
}
