/*
 * Opens the Xamarin.Auth login screen by starting the authenticator's UI intent from the
 * application context.
 */
using Xamarin.Auth;
using Android.App;
using Android.Content;

namespace Syrovex.NewsApp.Droid
{
    public class OAuthLoginPresenter
    {
        public void Login( Authenticator oAuthenticator )
        {
            var intent = oAuthenticator.GetUI( Application.Context );
            Application.Context.StartActivity( intent );
        }
    }
}
