// Stand-ins for the ad networks' plugins (AdMob's GoogleMobileAds.Api, AppLovin, Chartboost).
// No ad is fetched: a network has an interstitial ready once one was asked for, and prints a
// line where the phone would show it.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		string unitId;
		bool loaded;

		public InterstitialAd(string unitId)
		{
			this.unitId = unitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			Console.WriteLine("AdMob interstitial shown: " + unitId);
		}

		public void Destroy()
		{
			loaded = false;
		}
	}

	/// <summary>
	/// A purchase made from an ad, as the game's Android wrapper hands it on.
	/// </summary>
	public interface ICustomInAppPurchase
	{
		string ProductId { get; }
		void RecordResolution(PurchaseResolutionType resolution);
	}

	public enum PurchaseResolutionType
	{
		Canceled,
		Purchased
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		static bool cached;

		public static void cacheInterstitial(CBLocation location)
		{
			cached = true;
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return cached;
		}

		public static void showInterstitial(CBLocation location)
		{
			cached = false;
			Console.WriteLine("Chartboost interstitial shown");
		}
	}
}

public static class AppLovin
{
	static bool preloaded;

	public static void InitializeSdk()
	{
	}

	public static void PreloadInterstitial()
	{
		preloaded = true;
	}

	public static bool HasPreloadedInterstitial()
	{
		return preloaded;
	}

	public static void ShowInterstitial()
	{
		preloaded = false;
		Console.WriteLine("AppLovin interstitial shown");
	}
}
