/*
 * Shows a bottom AdMob banner unless the saved adsunlocked flag is 1, and hides it when the no-ads
 * purchase event fires. The banner and its loaded flag are static, so every instance shares one
 * banner. Start does not create another while one exists, and in the editor it requests no ads.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class admobBannerScript : MonoBehaviour {

	void OnDisable()
	{
		InappModule.NoAds -= OnNoAds;
	}

	void OnNoAds()
	{
		UnityEngine.PlayerPrefs.SetInt("adsunlocked", 1);
		UnityEngine.PlayerPrefs.Save();
		adMobHide();
	}

	private static bool loadedAd = false;

	static 	BannerView bannerView = null;
	void Start () {
		if (UnityEngine.PlayerPrefs.GetInt("adsunlocked", 0) == 1)
		{
			return;
		}
		if (Application.isEditor)
		{
			return;
		}

		if (bannerView != null)
		{
			return;
		}


		InappModule.NoAds += OnNoAds;

		string unitId 		= "YOUR_ADMOB_BANNER_UNIT_ID";// normal banner
		loadedAd 			= false;
		bannerView 			= new BannerView(unitId, AdSize.SmartBanner, AdPosition.Bottom);
		
		// Create an empty ad request.
		AdRequest request 	= new AdRequest.Builder().Build();
		
		bannerView.AdLoaded += loadled;

		// Load the banner with the request.
		bannerView.LoadAd(request);
	}

	void loadled(object o, EventArgs s)
	{
		loadedAd = true;
	}

	public static void adMobHide()
	{
		// Hide and Show act only after the AdLoaded callback has set loadedAd.
		if (bannerView != null && loadedAd)
		{
			bannerView.Hide();
		}
	}
	public static void adMobShow()
	{
		if (UnityEngine.PlayerPrefs.GetInt("adsunlocked", 0) == 1)
		{
			return;
		}
	
		if (loadedAd)
		{
			bannerView.Show();
		}
	}
}
