/*
 * Platform hook that asks the user to rate the app.
 */
namespace Syrovex.NewsApp.Interop
{
    public interface IAppRating
    {
        void RequestAppRating();
    }
}
