// Stand-in for the AdmobVNTIS plugin's bridge to the Android AdMob SDK, an ad service that is not rebuilt: it messages the object by name as the native side does.
#if UNITY_ANDROID
using UnityEngine;

public static class AdMobAndroid
{
	public static int interstitialsShown;
	static string loadedFor;

	public static void _showInterstitial(string objectName, string adUnitId)
	{
		loadedFor = objectName;
		GameObject.Find(objectName)?.SendMessage("adLoaded", "");
	}

	public static void _showInterstitialImmediately()
	{
		GameObject receiver = loadedFor == null ? null : GameObject.Find(loadedFor);
		if (receiver == null) return;
		loadedFor = null;
		interstitialsShown++;
		receiver.SendMessage("adOpened", "");
		receiver.SendMessage("adClosed", "");
	}
}
#endif
