using Android.Content;
using Android.Gms.Ads;
using NewsApp.Droid;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.FullAdBanner), typeof(FullAdmobBanner))]
namespace NewsApp.Droid
{
    /// <summary>
    /// Same as AdmobBanner but with a MediumRectangle ad of 300x250 dp.
    /// </summary>
    public class FullAdmobBanner : ViewRenderer<FullAdBanner, AdView>
    {
        protected override void OnElementChanged(ElementChangedEventArgs<FullAdBanner> e)
        {
            base.OnElementChanged(e);

            // OnElementChanged can run again for the same renderer, so the AdView is built and
            // loaded only once.
            if (Control == null)
            {
                var admonnerBanner = new AdView(Xamarin.Forms.Forms.Context)
                {
                    AdSize = AdSize.MediumRectangle,
                    AdUnitId = "ca-app-pub-0000000000000000/0000000000",
                };
                var addrequestbuilder = new AdRequest.Builder();

                admonnerBanner.LoadAd(addrequestbuilder.Build());

                SetNativeControl(admonnerBanner);
            }
        }
    }
}
