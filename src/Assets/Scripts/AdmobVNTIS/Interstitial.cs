using UnityEngine;

[AddComponentMenu("AdmobVNTIS/Interstitial")]
public class AdmobVNTIS_Interstitial : MonoBehaviour {

   public string adMobInterstitialID = "YOUR_ADMOB_INTERSTITIAL_ID";

   public delegate void listener();
   public event listener OnAdLoaded;
   public event listener OnAdFailedToLoad;
   public event listener OnAdOpened;
   public event listener OnAdClosed;
   public event listener OnAdLeftApplication;

   void Awake(){		
      DontDestroyOnLoad(this);
   }

   void Start(){
#if UNITY_ANDROID
      AdMobAndroid._showInterstitial(this.name, adMobInterstitialID);
#endif
   }
	
	public static void _showInterstitialImmediately()
	{
#if UNITY_ANDROID
		AdMobAndroid._showInterstitialImmediately();
#endif
	}   

   public static AdmobVNTIS_Interstitial _get(){
      GameObject interstitial = GameObject.Find("AdmobVNTIS");
      if(interstitial != null){
         return interstitial.GetComponent<AdmobVNTIS_Interstitial>();
      }
      return null;      
   }

   public void adLoaded(string empty){
      if(OnAdLoaded != null){
         OnAdLoaded();
      }
   }

   public void adFailedToLoad(string empty){
      if(OnAdFailedToLoad != null){
         OnAdFailedToLoad();
      }
   }

   public void adOpened(string empty){
      if(OnAdOpened != null){
         OnAdOpened();
      }
   }

   public void adClosed(string empty){
      if(OnAdClosed != null){
         OnAdClosed();
      }
      
#if UNITY_ANDROID
      AdMobAndroid._showInterstitial(this.name, adMobInterstitialID);
#endif
   }

   public void adLeftApplication(string empty){
      if(OnAdLeftApplication != null){
         OnAdLeftApplication();
      }
   }
   
}
