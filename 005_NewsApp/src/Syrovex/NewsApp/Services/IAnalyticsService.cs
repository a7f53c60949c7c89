using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// The analytics back ends, switched on and off together.
    /// </summary>
    public interface IAnalyticsService : IMvvmService
    {
        void Enable();
        void Disable();
        void StoryViewed(CStory oStory, CIssue oIssue = null);
        void SignOut(CLogin oLogin);
    }

    /// <summary>
    /// One analytics back end.
    /// </summary>
    public interface IAnalytics
    {
        void Disable();
        void StoryViewed(CStory oStory, CIssue oIssue);
    }
}
