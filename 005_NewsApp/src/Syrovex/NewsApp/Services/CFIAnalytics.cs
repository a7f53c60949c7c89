/*
 * Sends one PrintStoryView request to the controller for each viewed story, through the injected
 * request service, with the stored login's user guid and the story's issue id; after Disable, no
 * more reports are sent.
 */
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Services
{
    /// <summary>
    /// The publisher's own story analytics: each viewed story is reported to the controller
    /// (RequestAction.PrintStoryView) with the user and the issue it belongs to.
    /// </summary>
    public class CFIAnalytics : IAnalytics
    {
        private readonly IRequestService m_oRequestService;
        private readonly IDataService m_oDataService;
        /// <summary>
        /// Starts true, and nothing in this class sets it back once Disable clears it.
        /// </summary>
        private bool m_bEnabled = true;

        public CFIAnalytics(IRequestService oRequestService, IDataService oDataService)
        {
            m_oRequestService = oRequestService;
            m_oDataService = oDataService;
        }

        public void Disable()
        {
            m_bEnabled = false;
        }

        public void StoryViewed(CStory oStory, CIssue oIssue)
        {
            if (!m_bEnabled || oStory == null)
                return;
            // With no stored login, or a login without a user guid, the report still goes out with
            // an empty string.
            string strUserGuid = m_oDataService.LoadFirst<CLogin>()?.UserGuid ?? string.Empty;
            m_oRequestService.Request(CNewsApp.GetControllerUrl(), RequestAction.PrintStoryView,
                new CRequestParam("strUserGuid", strUserGuid),
                new CRequestParam("eStoryLogType", oStory.GetLogType().ToString()),
                new CRequestParam("kStoryId", oStory.Id.ToString()),
                new CRequestParam("kIssueId", (oIssue?.Id ?? Values.InvalidId).ToString()));
        }
    }
}
