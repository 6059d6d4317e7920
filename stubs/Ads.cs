// Stand-ins for the three ad SDKs (not the SDKs): Google Mobile Ads, Chartboost and Unity Ads. No ad
// is fetched or shown; each keeps and prints what was loaded, cached and shown.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		bool childDirected;

		public class Builder
		{
			readonly AdRequest request = new AdRequest();

			public Builder TagForChildDirectedTreatment(bool tag)
			{
				request.childDirected = tag;
				return this;
			}

			public AdRequest Build() => request;
		}

		public override string ToString() => childDirected ? " for children" : "";
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		/// <summary>
		/// The size argument is ignored in this stub; the Google Mobile Ads banner takes its
		/// dimensions from the AdSize it is given.
		/// </summary>
		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd(AdRequest request) => Console.WriteLine($"banner {adUnitId} loaded at {position}{request}");
		public void Show() => Console.WriteLine("banner shown");
		public void Hide() => Console.WriteLine("banner hidden");
	}

	public class InterstitialAd
	{
		readonly string adUnitId;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) => Console.WriteLine($"interstitial {adUnitId} loaded{request}");

		public void Show() => Console.WriteLine("interstitial shown");
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();

		public override string ToString() => "Default";
	}

	public static class Chartboost
	{
		static CBLocation cached;

		public static void cacheInterstitial(CBLocation location)
		{
			cached = location;
			Console.WriteLine($"chartboost interstitial cached at {location}");
		}

		public static void showInterstitial(CBLocation location)
		{
			Console.WriteLine(cached == location ? $"chartboost interstitial shown at {location}" : "chartboost: nothing cached");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>False on this desktop stand-in; only a test's own call sets it.</summary>
		public static bool isSupported;
		static string gameId;

		public static void Initialize(string id)
		{
			gameId = id;
			Console.WriteLine($"unity ads initialized for {id}");
		}

		public static bool IsReady() => isSupported && gameId != null;

		public static void Show() => Console.WriteLine("unity ad shown");
	}
}
