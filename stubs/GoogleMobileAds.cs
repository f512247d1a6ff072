// Substituto do plugin AdMob, um serviço de anuncios: não é refeito. Cada anuncio imprime o que faz;
// o intersticial mostrado é logo fechado pelo jogador.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class InterstitialAd
	{
		private string adUnitId;
		private bool carregado;
		public event EventHandler<EventArgs> AdClosed;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			carregado = true;
			Console.WriteLine("AdMob: intersticial " + adUnitId + " carregado");
		}

		public bool IsLoaded() { return carregado; }

		public void Show()
		{
			Console.WriteLine("AdMob: intersticial exibido e fechado pelo jogador");
			// No ad appears and AdClosed fires at once, while the plugin raises it only when the
			// player closes the ad.
			AdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void Destroy() { Console.WriteLine("AdMob: intersticial destruido"); }
	}

	public class BannerView
	{
		private string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Console.WriteLine("AdMob: banner " + adUnitId + " em " + position);
		}

		public void LoadAd(AdRequest request) { Console.WriteLine("AdMob: banner " + adUnitId + " carregado"); }
		public void Show() { Console.WriteLine("AdMob: banner exibido"); }
		public void Hide() { Console.WriteLine("AdMob: banner escondido"); }
	}
}
