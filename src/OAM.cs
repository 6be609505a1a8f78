/*
 * Shows an interstitial from AdMob, AppLovin or Chartboost, tried in that order, once enough games
 * have passed since the last ad. Start fetches the games-between-ads setting and polls the
 * download every two seconds, and IsDownloadFinished then stores the setting in PlayerPrefs and
 * requests the first ads. The static methods rely on the instance set in Awake.
 */
using UnityEngine;
using System;
using ChartboostSDK;

public class OAM : MonoBehaviour 
{
	public static OAM instance;
	public static int gameSinceLastAd, gameBetweenAds;

	public WWW adsParams;
	private int counter = 0;
	public GoogleMobileAds.Api.InterstitialAd AdMobInterstitial;
	

	// Init
	void Awake()  
	{		
		instance = this;
	}
	
	
	// Use this for initialization
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
		
		AppLovin.InitializeSdk();
		
		adsParams = new WWW ("http://www.ads-config.example/OAM/OAMFairyMahjongValentineGooglePlay.php");
		
		// With this large value, the first eligible call after a successful download can show an
		// ad, while the fallback path replaces it.
		gameSinceLastAd 	= 999;
		
		InvokeRepeating ("IsDownloadFinished", 0.0f, 2.0f);
	}
	
	
	public static void ViewInterstitial ()
	{ 
		// only after some games
		if (gameSinceLastAd >= gameBetweenAds)
		{
			// admob
			if (instance.AdMobInterstitial != null && instance.AdMobInterstitial.IsLoaded()) 
			{
	        	gameSinceLastAd = 0;
	          	instance.AdMobInterstitial.Show();
	          	instance.AdMobInterstitial.Destroy();
				
				instance.AdMobInterstitial = new GoogleMobileAds.Api.InterstitialAd("<ADMOB_INTERSTITIAL_UNIT_ID_A>");
				
				GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
				instance.AdMobInterstitial.LoadAd(request);
	        }
			else if (AppLovin.HasPreloadedInterstitial())
			{
				gameSinceLastAd = 0;
				AppLovin.ShowInterstitial();
				AppLovin.PreloadInterstitial();
			}
			else if (Chartboost.hasInterstitial(CBLocation.Default))
			{
				gameSinceLastAd = 0;
				Chartboost.showInterstitial(CBLocation.Default);
				Chartboost.cacheInterstitial(CBLocation.Default);
			}
			else 
			{
				// No network had an ad ready, so all three are asked to load again.
				gameSinceLastAd ++;	
				
				RequestInterstitial ();
			}
		}
		else
			gameSinceLastAd ++;		
	}
	
	
	// request adverts from the networks
	public static void RequestInterstitial ()
	{
		if (instance.AdMobInterstitial != null)
			instance.AdMobInterstitial.Destroy();
		instance.AdMobInterstitial = new GoogleMobileAds.Api.InterstitialAd("<ADMOB_INTERSTITIAL_UNIT_ID_B>");
		
		GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
		instance.AdMobInterstitial.LoadAd(request);
		
		AppLovin.PreloadInterstitial();
		
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	
	
	void IsDownloadFinished ()
	{
		counter ++;
		
		if (adsParams.isDone && string.IsNullOrEmpty (adsParams.error))
		{
			string[] strParts = adsParams.text.Split (' ');
			
			// Only the first space-separated token counts, and an unparsable value yields 0, which
			// makes every call eligible.
			int.TryParse (strParts[0], out gameBetweenAds);
			
			PlayerPrefs.SetInt ("GameBetweenAds", gameBetweenAds);	
			PlayerPrefs.SetInt ("GameSinceLastAd", 0);
			
			CancelInvoke();
			
			RequestInterstitial ();
		}
		
		// Falls back after more than 10 polls, about 20 seconds, or on any error, using stored
		// values or a default of 4.
		if ((counter > 10) || (!string.IsNullOrEmpty (adsParams.error)))
		{
			if (PlayerPrefs.HasKey ("GameBetweenAds"))
				gameBetweenAds = PlayerPrefs.GetInt ("GameBetweenAds");
			else
			{
				PlayerPrefs.SetInt ("GameBetweenAds", 4);
				gameBetweenAds = 4;
			}
			
			if (PlayerPrefs.HasKey ("GameSinceLastAd"))
				gameSinceLastAd = PlayerPrefs.GetInt ("GameSinceLastAd");
			else
			{
				PlayerPrefs.SetInt ("GameSinceLastAd", 0);
				gameSinceLastAd = 0;
			}
			
			CancelInvoke();
			
			RequestInterstitial ();
		}
	}
}
