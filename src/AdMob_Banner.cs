using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Requests the banner in Awake, because MenuController.Start hides it and may run before this
/// object's Start.
/// </summary>
public class AdMob_Banner: MonoBehaviour {

	private BannerView bannerView;

	void Awake () {
		RequestBanner ();
	}

	private void RequestBanner() {
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";

		// Create a banner at the bottom of the screen.
		this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();

		// Load the banner with the request.
		this.bannerView.LoadAd(request);
	}

	public void ShowBanner() {
		this.bannerView.Show();
	}

	public void HideBanner() {
		this.bannerView.Hide();
	}
}
