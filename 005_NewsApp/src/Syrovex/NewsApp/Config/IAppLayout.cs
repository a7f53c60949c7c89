/*
 * Describes the app's layout and behaviour settings as a JSON configuration section. It covers the
 * app mode, page and issue view options, live news, debug, analytics and zoom switches, and the
 * topic list. Every setting is read-write, so a loaded configuration can fill each one in.
 */
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Config
{
    public interface IAppLayout : IJsonConfig
    {
        AppMode Mode
        {
            get; set;
        }
        bool UseFadeInsteadOfFlipAnimation
        {
            get; set;
        }
        AuthorMode AuthorMode
        {
            get; set;
        }
        // page series
        bool UsePageThumbsView
        {
            get; set;
        }
        bool PageThumbsDoublePageLayout
        {
            get; set;
        }
        bool UsePageThumbsBar
        {
            get; set;
        }
        bool UseMultimediaOverlay
        {
            get; set;
        }
        bool StartWithLiveNews
        {
            get; set;
        }
        /// <summary>
        /// Unsigned, so the slide-in duration can never be negative.
        /// </summary>
        uint ViewSlideInDuration
        {
            get; set;
        }
        // issue series
        bool IssueCarouselReverseOrientation
        {
            get; set;
        }
        //LiveNews
        bool ShowLiveNewsInWebView
        {
            get; set;
        }
        // Debug Mode
        bool AllowDebug
        {
            get; set;
        }
        // GA
        bool AllowGADisable
        {
            get; set;
        }
        // Zoom in Webview
        bool AllowZoomInWebView
        {
            get; set;
        }
        // Zoom in Detail view
        bool AllowZoomInImageView
        {
            get; set;
        }

        bool StartWithMyTopics
        {
            get; set;
        }
        bool DoubleSideInLandscapeOnSmartphone
        {
            get; set;
        }
        // Themenfilter
        // Live News Topics displayed in App
        string Topics
        {
            get; set;
        }

        /// <summary>
        /// Answers for one TopicType whether the layout supports it, unlike the other members,
        /// which are plain stored values.
        /// </summary>
        bool IsTopicSupported(TopicType eTopicType);
    }
}
