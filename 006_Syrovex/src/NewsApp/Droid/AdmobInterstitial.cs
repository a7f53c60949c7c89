/*
 * Dependency-service implementation that loads an interstitial ad for the given unit and lets its
 * listener show it full screen once loading finishes; each Show call creates a fresh
 * InterstitialAd and replaces the field.
 */
using Xamarin.Forms;
using NewsApp.Droid;
using Android.Gms.Ads;
using Android.App;
using Android.Content;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AdmobInterstitial))]
namespace NewsApp.Droid
{
	public class AdmobInterstitial : IAdmobInterstitial
	{
		private InterstitialAd _ad;

		public void Show(string adUnit)
		{
			Context context = Android.App.Application.Context;
			_ad = new InterstitialAd(context);
			_ad.AdUnitId = adUnit;

			var listener = new InterstitialAdListener(_ad);
			listener.OnAdLoaded();

			_ad.AdListener = listener;

			var requestbuilder = new AdRequest.Builder();
			_ad.LoadAd(requestbuilder.Build());
		}
	}

	public class InterstitialAdListener : AdListener
	{
		private readonly InterstitialAd _ad;

		public InterstitialAdListener(InterstitialAd ad)
		{
			this._ad = ad;
		}

		public override void OnAdLoaded()
		{
			base.OnAdLoaded();
			// Showing is gated on IsLoaded, so a call made before the ad is ready shows nothing.
			if (_ad.IsLoaded)
				_ad.Show();
		}
	}
}
