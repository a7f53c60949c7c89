/*
 * Shows an AdMob banner in place of the shared AdMobBanner element, but only when the stored
 * settings turn AdMob and banners on and give a non-empty banner unit id. In every other case the
 * method returns early, and no native control is set.
 */
using Android.Gms.Ads;
using NewsApp;
using NewsApp.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(AdMobBanner), typeof(AdMobBannerRenderer))]
namespace NewsApp.Droid
{
	public class AdMobBannerRenderer : ViewRenderer<AdMobBanner, AdView>
	{
		private AdView bannerView;

		public AdMobBannerRenderer()
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<AdMobBanner> e)
		{
			base.OnElementChanged(e);

			var isActive = App.Storage.AppSettings.AdMob.IsActive;
			var bannerId = App.Storage.AppSettings.AdMob.BannerId;
			var isBanner = App.Storage.AppSettings.AdMob.UseBanner;

			if (Element == null)
			{
				return;
			}

			if (!isActive || isBanner == false)
			{
				return;
			}

			if (string.IsNullOrEmpty(bannerId))
			{
				return;
			}

			// The element's height is taken from the standard banner size while the view uses the
			// smart banner size, so the Forms layout sets room aside for the ad.
			Element.HeightRequest = (double)AdSize.Banner.Height;

			var adView = new AdView(Forms.Context)
			{
				AdSize = AdSize.SmartBanner,
				AdUnitId = bannerId
			};

			// The request carries no options. Loading starts before the view is handed to
			// SetNativeControl.
			adView.LoadAd(new AdRequest.Builder().Build());

			SetNativeControl(adView);
		}
	}
}
