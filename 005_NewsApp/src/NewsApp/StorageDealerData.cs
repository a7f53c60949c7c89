using Plugin.Settings;

namespace NewsApp
{
    /// <summary>
    /// The dealer app's data on the device: profile, chat data, vehicle search, and when the app
    /// last asked to be rated.
    /// </summary>
    public partial class Storage
    {
        private const string LastTimeStampForRatingAlertKey = "NewsApp.Storage.LastTimeStampForRatingAlert";
        private const string NotAskForRatingKey = "NewsApp.Storage.notAskForRating";

        public ProfileStorage profileStorage { get; } = new ProfileStorage();

        public LocalDataStorage localDataStorage { get; } = new LocalDataStorage();

        public SearchSettingsStorage searchSettingsStorage { get; } = new SearchSettingsStorage();

        /// <summary>
        /// Unix time of the last rating question; 0 before the first start.
        /// </summary>
        public int LastTimeStampForRatingAlert
        {
            get { return CrossSettings.Current.GetValueOrDefault(LastTimeStampForRatingAlertKey, 0); }
            set { CrossSettings.Current.AddOrUpdateValue(LastTimeStampForRatingAlertKey, value); }
        }

        public bool notAskForRating
        {
            get { return CrossSettings.Current.GetValueOrDefault(NotAskForRatingKey, false); }
            set { CrossSettings.Current.AddOrUpdateValue(NotAskForRatingKey, value); }
        }
    }
}
