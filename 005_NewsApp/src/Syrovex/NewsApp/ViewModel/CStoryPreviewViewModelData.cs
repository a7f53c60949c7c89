/*
 * Holds options for a story preview view model, set either as web and personal flags or as a topic
 * plus a story id to exclude.
 */
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel
{
    public class CStoryPreviewViewModelData : IViewModelBaseData
    {
        public bool WebStory { get; set; } = true;
        public bool Personal { get; set; } = true;
        public int ExcludeStoryId { get; set; } = Values.InvalidId;

        /// <summary>
        /// Topic stays null and ExcludeStoryId stays Values.InvalidId.
        /// </summary>
        public CStoryPreviewViewModelData(bool bWebStory, bool bPersonal)
        {
            WebStory = bWebStory;
            Personal = bPersonal;
        }

        /// <summary>
        /// WebStory and Personal keep their default of true.
        /// </summary>
        public CStoryPreviewViewModelData(CTopic oTopic, int kExcludeStoryId)
        {
            Topic = oTopic;
            ExcludeStoryId = kExcludeStoryId;
        }

        public CTopic Topic { get; set; } = null;
    }
}
