/*
 * Sets up and shows AdMob, Unity Ads and Chartboost ads, and opens store pages. Start copies the
 * inspector values into statics once per process, then loads the AdMob banner and interstitial,
 * initializes Unity Ads and caches a Chartboost interstitial. The static show, hide and store
 * methods read those statics, so they depend on Start having run.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using System;


public class TsAdsManager : MonoBehaviour {

	[Header("Google Ad Id's")]
	public string PSBannerID=string.Empty;
	[Space(8)]
	public string PSInterstitialID=string.Empty;
	[Space(8)]
	public string PSUnityID=string.Empty;
	[Space(20)]
	public string GooglePackage=string.Empty;
	[Space(20)]
	public AMPosition BannerPosition;
	[Space(20)]
	public AccountName GameAccount;


	[Header("Apple Ad Id's")]
	[Space(8)]
	public string APBannerID=string.Empty;
	[Space(8)]
	public string APInterstitialID=string.Empty;
	[Space(8)]
	public string APUnityID=string.Empty;
	[Space(8)]
	public string AppleURL=string.Empty;

	public bool IOSBannerTest;

	void Start () {
		
		// Because the flag is static, a later instance, such as one in a reloaded scene, skips
		// this block and its inspector values are ignored.
		if(FirstTimeFlag==false)
		{
			FirstTimeFlag=true;
			
			// Enum values are stored by name; the banner and store methods compare these strings.
			BannerPosLoc=BannerPosition.ToString();
			AccountNameLoc=GameAccount.ToString();
			AMBannerLoc=PSBannerID;
			AMInterstitialLoc=PSInterstitialID;
			AndroidUnityIDLoc=PSUnityID;
			GooglePackageLoc=GooglePackage;
			
			
			//Ad Initalization For Android
			InitializeAdmobBanner();
			InitializeAdmobInterstitial();
			InitializeUnityAds();
			InitializeChartboost();
			
		}
	}

	private static string AMBannerLoc=null;
	private static string AMInterstitialLoc;
	private static string AndroidUnityIDLoc;
	private static string IOSUnityIDLoc;
	private static string AppleUrlLoc;
	private static string BannerPosLoc;
	private static string GooglePackageLoc;
	private static string AccountNameLoc;
	private static bool BannerTestLoc;
	
	public static bool FirstTimeFlag;
	
	public static BannerView banner;
	public static InterstitialAd interstitial;
	
	//Intialize Admob Banner
	private static void InitializeAdmobBanner()
	{

			// Only the name Top puts the banner at the top; every other position value places it
			// at the bottom.
			if(BannerPosLoc.Equals("Top"))
			{
			banner=new BannerView(AMBannerLoc,AdSize.SmartBanner,AdPosition.Top);
			}
			else
			{
			banner=new BannerView(AMBannerLoc,AdSize.SmartBanner,AdPosition.Bottom);
			}
		
		//Set Admob Banner Configration
		banner.LoadAd(createAdRequest());
		banner.Show();
	}
	
	//Intialize Admob Interstitial
	public static void InitializeAdmobInterstitial()
	{
		
		// Each call replaces the static interstitial with a new one and requests a fresh ad.
		interstitial=new InterstitialAd(AMInterstitialLoc);
		
		//Set Admob Interstitial Configration
		interstitial.LoadAd(createAdRequest());
		
	}

	//Show Admob Interstitial
	public static void ShowAdmobInterstitial()
	{
		// Shows whatever the current interstitial holds; nothing here checks that it has loaded.
		interstitial.Show();
	}

	private static AdRequest createAdRequest()
	{
		// Every banner and interstitial request is tagged for child-directed treatment.
		return new AdRequest.Builder()
			.TagForChildDirectedTreatment(true)
				.Build();
	}

	//Show Admob Banner
	public static void VisibleAdmob()
	{
		banner.Show();
	}

	//Hide Admob Banner
	public static void HideAdmob()
	{
		banner.Hide();
	}


	//Intialize UnityAds
	public void InitializeUnityAds()
	{
		//Unity Advertisements Intialization
		if (Advertisement.isSupported) {
			Advertisement.Initialize (AndroidUnityIDLoc);
		}
	}
	
	//Show UnityAds
	public static void ShowUnityAd()
	{
		//Configration Of UnityAds For Android
		if(Advertisement.IsReady())
		{
			// When the Unity ad is not ready, the AdMob interstitial is shown instead, so each
			// call tries one of the two.
			Advertisement.Show();
		}
		else
		{
			ShowAdmobInterstitial();
		}
	}
	

	
	//Initial Of Chartboost Ads
	void InitializeChartboost()
	{
		//Configration Of Chartboost For Android
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	//Show Chartboost Ads
	public static void ShowChartboost()
	{
		// Shows the interstitial that InitializeChartboost cached at the default location.
		Chartboost.showInterstitial(CBLocation.Default);
	}

	public static void RateUs()
	{
		// The store page opens only while GameManager's exit dialog flag is false.
		if(GameManager.Instance.b_ExitDialogEnable == false)
		{
			Application.OpenURL("market://details?id="+GooglePackageLoc);
		}
	}

	public static void LoadMoreFun()
	{
		if(GameManager.Instance.b_ExitDialogEnable == false)
		{
			// Each known account name maps to one publisher search; a name that matches none opens
			// nothing.
			if(AccountNameLoc.Equals("JalvaNex"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher A");
			}
			else if(AccountNameLoc.Equals("GarleTec"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher B");
			}
			else if(AccountNameLoc.Equals("BrameFen"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher C");
			}
			else if(AccountNameLoc.Equals("TalriZa"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher D");
			}
			else if(AccountNameLoc.Equals("BrataLio"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher E");
			}
			else if(AccountNameLoc.Equals("SelvaLin"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher F");
			}
            else if (AccountNameLoc.Equals("RenbeBex"))
            {
                Application.OpenURL("market://search?q=pub:Example Publisher G");
            }

		}
	}
	
}
