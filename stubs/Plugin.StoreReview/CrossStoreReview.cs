// Stand-in for Plugin.StoreReview: OpenStoreReviewPage starts the store's view intent (market://details?id=...) as the plugin does on Android.
using Android.App;
using Android.Content;

namespace Plugin.StoreReview
{
    public interface IStoreReview
    {
        void OpenStoreReviewPage(string appId);
    }

    public static class CrossStoreReview
    {
        public static IStoreReview Current { get; } = new StoreReviewImplementation();
    }

    class StoreReviewImplementation : IStoreReview
    {
        public void OpenStoreReviewPage(string appId)
        {
            Intent oIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + appId));
            oIntent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(oIntent);
        }
    }
}
