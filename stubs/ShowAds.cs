// Stand-in for the game's ad services (AdMob, Unity Ads, Chartboost), which are not rebuilt: each
// call prints what was asked and shows no ad.
using System;

public class ShowAds
{
	public static ShowAds Instance { get; } = new ShowAds();

	public void ShowAdmobInterstitial() => Console.WriteLine("ad: show AdMob interstitial");
	public void InitializeAdmobInterstitial() => Console.WriteLine("ad: initialise AdMob interstitial");
	public void ShowUnityAd() => Console.WriteLine("ad: show Unity video ad");
	public void ShowChartboost() => Console.WriteLine("ad: show Chartboost interstitial");
}
