/*
 * Keeps one ad controller alive across scene loads. It shows the AdMob interstitial if one is
 * loaded, otherwise a Heyzap ad if available, otherwise a Chartboost one. An ad is shown whenever
 * the "showAds" PlayerPrefs value equals 1, and each closed AdMob ad is replaced by a newly loaded
 * one.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class AdsControl : MonoBehaviour {

	public bool PaidVersion;
	
	static AdsControl _instance; 
	
	public GoogleAnalyticsV3 ga;

	protected AdsControl () {} 
	
	public static AdsControl Instance {
		
		get {
			return _instance; 
		}
	}
	
	InterstitialAd interstitial;
	
	// Use this for initialization
	void Awake () {
	
		// If another AdsControl exists, this one destroys itself and returns before starting any
		// ad network or claiming the instance.
		if (FindObjectsOfType (typeof(AdsControl)).Length > 1)
        {
            Destroy(gameObject);
            return;
        }
		
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		
		MakeNewAdmobAd();
		
		_instance = this;
		
		DontDestroyOnLoad (gameObject);
		DontDestroyOnLoad (ga.gameObject);
	}

	 public void HandleAdClosed(object sender, System.EventArgs args)
	{
		if (interstitial != null)
		{
			interstitial.Destroy();
		}
		MakeNewAdmobAd();
	}
	
	
	void MakeNewAdmobAd ()
	{
		// New instant
		interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		// Subscribe to close event
		interstitial.AdClosed += HandleAdClosed;
		

		// Getting and loading new ad in admob
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	
	public void showAds()
	{
		
			if (interstitial != null && interstitial.IsLoaded()) {
			interstitial.Show();

			// Returning here stops the fallback networks from also showing an ad.
			return;

		}
		
		if (HZInterstitialAd.isAvailable("default"))
		{
			HZInterstitialAd.show(string.Empty);
		}	
		else 
		  Chartboost.showInterstitial(CBLocation.Default);
	}
	
	public void FixedUpdate () {
		
		
		if (PlayerPrefs.GetInt("showAds") == 1)
		{
		  // The flag is reset before showing, so one request yields one ad rather than one per
		  // physics step.
		  PlayerPrefs.SetInt("showAds",0);
		  showAds();
		}
	
	}
}
