/*
 * Keeps app-level preferences (backend URL, device id, feature flags) in CrossSettings, reading
 * and writing the store on every access. Each key is the type's full name plus a suffix. Most
 * flags default to false and strings to empty. IsFirstStart instead defaults to true. The
 * constructor also creates the AdMob settings object, which uses its own keys in the same store.
 */
using Plugin.Settings;


namespace NewsApp
{
    public class AppSettings
    {
        private readonly string BackendUrlKey;
        private readonly string UuidKey;
        private readonly string CommentsEnabledKey;
        private readonly string ShowRelatedPostsKey;

        private readonly string IsFirstStartKey;

        public AppSettings()
        {
            BackendUrlKey = this.GetType().FullName + "BackendUrl";
            UuidKey = this.GetType().FullName + "Uuid";
            CommentsEnabledKey = this.GetType().FullName + "CommentsEnabled";
            ShowRelatedPostsKey = this.GetType().FullName + "ShowRelatedPosts";
            IsFirstStartKey = this.GetType().FullName + "IsFirstStart";

            // Creating AdMob here means the property is non-null after construction, unless a
            // caller later assigns null.
            AdMob = new AdMob();
        }

        public string BackendUrl
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault( this.BackendUrlKey, string.Empty );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.BackendUrlKey, value );
            }
        }

        public string Uuid
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault( this.UuidKey, string.Empty );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.UuidKey, value );
            }
        }

        public bool CommentsEnabled
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault( this.CommentsEnabledKey, false );
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue( this.CommentsEnabledKey, value );
            }
        }

        public bool ShowRelatedPosts
        {
            get
            {
                return CrossSettings.Current.GetValueOrDefault(this.ShowRelatedPostsKey, false);
            }
            set
            {
                CrossSettings.Current.AddOrUpdateValue(this.ShowRelatedPostsKey, value);
            }
        }

        public bool IsFirstStart
        {
            // Defaulting to true makes a fresh install report a first start until some code stores
            // false.
            get { return CrossSettings.Current.GetValueOrDefault( IsFirstStartKey, true ); }
            set { CrossSettings.Current.AddOrUpdateValue( IsFirstStartKey, value ); }
        }

        public AdMob AdMob { get; set; }

        /// <summary>
        /// False until the dealer onboarding has been shown once.
        /// </summary>
        public bool OnboardingShown
        {
            // The key is built on each access instead of in the constructor, but it follows the
            // same type-name-plus-suffix scheme, so it stays stable across instances.
            get { return CrossSettings.Current.GetValueOrDefault( this.GetType().FullName + "OnboardingShown", false ); }
            set { CrossSettings.Current.AddOrUpdateValue( this.GetType().FullName + "OnboardingShown", value ); }
        }
    }
}
