using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Place of the ad banner at the bottom of an InformationPage; the platform renderer shows the
    /// ad for the bound banner id.
    /// </summary>
    public class AdMobBanner : View
    {
        public static readonly BindableProperty BannerIdProperty = BindableProperty.Create(nameof(BannerId), typeof(string), typeof(AdMobBanner), null);

        public static readonly BindableProperty AdMobIsActiveProperty = BindableProperty.Create(nameof(AdMobIsActive), typeof(bool), typeof(AdMobBanner), false);

        public static readonly BindableProperty UseBannerProperty = BindableProperty.Create(nameof(UseBanner), typeof(bool), typeof(AdMobBanner), false);

        public string BannerId
        {
            get { return (string)GetValue(BannerIdProperty); }
            set { SetValue(BannerIdProperty, value); }
        }

        public bool AdMobIsActive
        {
            get { return (bool)GetValue(AdMobIsActiveProperty); }
            set { SetValue(AdMobIsActiveProperty, value); }
        }

        public bool UseBanner
        {
            get { return (bool)GetValue(UseBannerProperty); }
            set { SetValue(UseBannerProperty, value); }
        }
    }
}
