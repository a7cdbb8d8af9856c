using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

namespace Ts {

	/// <summary>
	/// The game's ads and store page. The ad unit id and the store address are placeholders.
	/// </summary>
	public static class TsAdsManager {

		const string AdmobInterstitialId = "ca-app-pub-0000000000000000/0000000000";
		const string StoreAddress = "https://play.google.com/store/apps/details?id=com.example.factory";

		static InterstitialAd interstitial;

		public static void InitializeAdmobInterstitial(){
			interstitial = new InterstitialAd(AdmobInterstitialId);
			interstitial.LoadAd(new AdRequest.Builder().Build());
		}

		/// <summary>
		/// Shows the interstitial when one is loaded, else asks for one.
		/// </summary>
		public static void ShowAdmobInterstitial(){
			if(interstitial != null && interstitial.IsLoaded()){
				interstitial.Show();
			}else{
				InitializeAdmobInterstitial();
			}
		}

		public static void ShowUnityAd(){
			Advertisement.Show();
		}

		public static void ShowChartboost(){
			Chartboost.showInterstitial(CBLocation.Default);
		}

		public static void RateUs(){
			Application.OpenURL(StoreAddress);
		}
	}
}
