/*
 * Android renderer that backs each AdmobBannerView with a standard banner-size AdMob AdView and
 * starts an ad request as soon as the native view is created.
 */
using Android.Content;
using Android.Gms.Ads;
using NewsApp.Droid;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.AdmobBannerView), typeof(AdmobBanner))]
namespace NewsApp.Droid
{
	public class AdmobBanner : ViewRenderer<AdmobBannerView, AdView>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<AdmobBannerView> e)
		{
			base.OnElementChanged(e);

			// Control stays set after the first call, so later element changes reuse the same
			// AdView instead of creating and loading another.
			if (Control == null)
			{
				var admonnerBanner = new AdView(Xamarin.Forms.Forms.Context)
				{
					AdSize = AdSize.Banner,
					AdUnitId = "ca-app-pub-0000000000000000/0000000000",
				};
				var addrequestbuilder = new AdRequest.Builder();

				admonnerBanner.LoadAd(addrequestbuilder.Build());

				SetNativeControl(admonnerBanner);
			}
		}
	}
}
