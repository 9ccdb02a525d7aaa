// Stand-in for the ad networks' manager (AdsManager). There is no ad network here: each call prints
// which ad was asked for and keeps it as the last one.
using System;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager();
	public string lastAd;

	public void ShowBannerAtTop() {
		Show("banner at top");
	}

	public void ShowInterstitial() {
		Show("interstitial");
	}

	public void ShowApplovinHeyzap() {
		Show("Applovin/Heyzap");
	}

	void Show(string ad) {
		lastAd = ad;
		Console.WriteLine("ad: " + ad);
	}
}
