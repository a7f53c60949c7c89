/*
 * Stores the AdMob ad configuration in the platform settings store through CrossSettings. Every
 * property reads or writes its stored value on each access and keeps no copy in the object. Each
 * key is the runtime type's full name plus a fixed suffix, so all AdMob instances share the same
 * stored values. When nothing is stored, the flags read false, the ids read empty and the interval
 * reads -1.
 */
using Plugin.Settings;


namespace NewsApp
{
    public class AdMob
    {
        private readonly string IsActiveKey;

        private readonly string UseInterstitialKey;
        private readonly string InterstitialIdKey;
        private readonly string InterstitialIntervalKey;

        private readonly string UseBannerKey;
        private readonly string BannerIdKey;

        /// <summary>
        /// Keys are built from GetType() rather than a literal, so a subclass would read and write
        /// under its own type name and not see values saved by AdMob.
        /// </summary>
        public AdMob()
        {
            IsActiveKey = this.GetType().FullName + "IsActive";

            UseInterstitialKey = this.GetType().FullName + "UseInterstitial";
            InterstitialIdKey = this.GetType().FullName + "InterstitialId";
            InterstitialIntervalKey = this.GetType().FullName + "InterstitialInterval";

            UseBannerKey = this.GetType().FullName + "UseBanner";
            BannerIdKey = this.GetType().FullName + "BannerId";
        }

        public bool IsActive
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault( this.IsActiveKey, false );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.IsActiveKey, value );
            }
        }

        public bool UseInterstitial
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault( this.UseInterstitialKey, false );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.UseInterstitialKey, value );
            }
        }

        public string InterstitialId
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault( this.InterstitialIdKey, string.Empty );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.InterstitialIdKey, value );
            }
        }

        public int InterstitialInterval
        {
            get
            {
                // -1 is what callers get before any interval has been saved, so it marks "no
                // interval stored" rather than a real count.
                return CrossSettings.Current.GetValueOrDefault( this.InterstitialIntervalKey, -1 );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.InterstitialIntervalKey, value );
            }
        }

        public bool UseBanner
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault( this.UseBannerKey, false );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.UseBannerKey, value );
            }
        }

        public string BannerId
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault( this.BannerIdKey, string.Empty );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.BannerIdKey, value );
            }
        }
    }
}
