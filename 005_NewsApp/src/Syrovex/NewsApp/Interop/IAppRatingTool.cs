/*
 * Contract with one parameterless void method for requesting an app rating, so callers get no
 * result back.
 */
namespace Syrovex.NewsApp.Interop
{
    public interface IAppRatingTool
    {
        void RequestAppRating();
    }
}
