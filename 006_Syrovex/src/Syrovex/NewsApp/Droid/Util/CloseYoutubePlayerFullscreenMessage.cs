/*
 * Adds no members to CBaseMessage; only its type sets it apart from other messages.
 */
using Syrovex.NewsApp.Messages;

namespace Syrovex.NewsApp.Droid.Util
{
    public class CloseYoutubePlayerFullscreenMessage : CBaseMessage
    {
    }
}
