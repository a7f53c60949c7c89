// Stand-in for Google Play services Ads (Android.Gms.Ads): no ad service here, so banners and interstitials never load an ad (their listeners hear of a failed load).
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Gms.Ads
{
    public partial class AdSize : Java.Lang.Object
    {
        public AdSize(int width, int height) { Width = width; Height = height; }
        public int Width { get; }
        public int Height { get; }
        public static AdSize Banner { get; } = new AdSize(320, 50);
        public static AdSize LargeBanner { get; } = new AdSize(320, 100);
        public static AdSize MediumRectangle { get; } = new AdSize(300, 250);
        public static AdSize FullBanner { get; } = new AdSize(468, 60);
        public static AdSize SmartBanner { get; } = new AdSize(-1, -2);
    }

    public partial class AdRequest : Java.Lang.Object
    {
        public const int ErrorCodeNoFill = 3;
        AdRequest() { }

        public partial class Builder : Java.Lang.Object
        {
            /// <summary>
            /// Test devices and keywords are dropped, as no request is ever sent.
            /// </summary>
            public Builder AddTestDevice(string deviceId) => this;
            public Builder AddKeyword(string keyword) => this;
            public AdRequest Build() => new AdRequest();
        }
    }

    public partial class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded() { }
        public virtual void OnAdFailedToLoad(int errorCode) { }
        public virtual void OnAdOpened() { }
        public virtual void OnAdClosed() { }
        public virtual void OnAdClicked() { }
        public virtual void OnAdLeftApplication() { }
    }

    public partial class AdView : Android.Widget.FrameLayout
    {
        public AdView(Context context) : base(context) { }
        public AdView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoading { get; private set; }

        public void LoadAd(AdRequest request)
        {
            if (AdSize == null || string.IsNullOrEmpty(AdUnitId)) throw new Java.Lang.IllegalStateException("The ad size and ad unit ID must be set before loadAd is called.");
            var listener = AdListener;
            // Always fails with no fill, posted to the main looper, where the library requests an
            // ad from the network.
            new Handler(Looper.MainLooper).Post(() => listener?.OnAdFailedToLoad(AdRequest.ErrorCodeNoFill));
        }

        public void Pause() { }
        public void Resume() { }
        public void Destroy() { }
    }

    public partial class InterstitialAd : Java.Lang.Object
    {
        public InterstitialAd(Context context) { }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public bool IsLoaded { get; private set; }
        public bool IsLoading { get; private set; }

        public void LoadAd(AdRequest request)
        {
            if (string.IsNullOrEmpty(AdUnitId)) throw new Java.Lang.IllegalStateException("The ad unit ID must be set on InterstitialAd before loadAd is called.");
            var listener = AdListener;
            // Fails with no fill like the banner, so IsLoaded never becomes true.
            new Handler(Looper.MainLooper).Post(() => listener?.OnAdFailedToLoad(AdRequest.ErrorCodeNoFill));
        }

        /// <summary>
        /// Does nothing, where the library shows a loaded interstitial.
        /// </summary>
        public void Show() { }
    }

    public static partial class MobileAds
    {
        public static void Initialize(Context context) { }
        public static void Initialize(Context context, string applicationCode) { }
    }
}
