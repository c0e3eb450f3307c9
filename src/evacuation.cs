/*
 * Shows an on-screen button that moves this object to a fixed local position and resets its
 * rotation. It then adds a 120-second cooldown and shows an interstitial ad.
 */
using UnityEngine;

public class evacuation : MonoBehaviour {
	public Texture2D button_evacu;
	public bool evac = true;
	public float reloadtime;
	
	// Use this for initialization
	void Start () {
		AdmobVNTIS_Interstitial myAdsInstance = AdmobVNTIS_Interstitial._get ();
		if(myAdsInstance != null)
		{
			myAdsInstance.OnAdOpened += callThisMethodWhenAdOpened;
		}		
		
	}
	
	// Update is called once per frame
	void Update () {
		if(reloadtime > 0)
		{
			reloadtime -= Time.deltaTime;
		}
	}
	
	void OnGUI()
	{
		// The button reappears once Update has counted reloadtime down to 1 or below.
		if(evac && reloadtime <= 1)
		{
			if(GUI.Button(new Rect(30,200,100,100), button_evacu,string.Empty))
			{
				gameObject.transform.localPosition = new Vector3(1306.7f, -17.5f, 1801.8f);
				gameObject.transform.localRotation = Quaternion.identity;
				reloadtime += 120;
				AdmobVNTIS_Interstitial._showInterstitialImmediately();
			}
		}
	}
	
	void callThisMethodWhenAdOpened() {
		
	}
	
}
