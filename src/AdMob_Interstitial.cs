using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads one ad at Start and destroys itself when it closes, so each later ad needs a new instance.
/// </summary>
public class AdMob_Interstitial: MonoBehaviour {

	private InterstitialAd interstitialAd;

	void Start () {
		RequestInterstitial ();
	}

	private void RequestInterstitial() {
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		
		// Initialize an InterstitialAd.
		this.interstitialAd = new InterstitialAd(adUnitId);
		
		// Called when the ad is closed.
		this.interstitialAd.AdClosed += this.HandleAdClosed;
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder().Build();

		// Load the interstitial with the request.
		this.interstitialAd.LoadAd(request);
	}
	
	public void ShowInterstitialAd() {
		// Does nothing if the ad has not finished loading, and nothing retries the load.
		if (this.interstitialAd.IsLoaded()) {
			Debug.Log ("Interstitial Ad Loaded!");
			this.interstitialAd.Show();
		}
	}
	
	
	public void HandleAdClosed(object sender, System.EventArgs args) {
		DestroyInterstitial();
	}
	
	private void DestroyInterstitial() {
		this.interstitialAd.Destroy();
		Destroy (this.gameObject);
	}
}
