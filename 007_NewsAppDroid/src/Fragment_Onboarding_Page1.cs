/*
 * Builds the first onboarding card, a welcome screen of three white, condensed-font text views
 * whose texts come from the dealer info given to the constructor and from the stored profile.
 * Without dealer info the layout's own texts stay, except when the app id is 4074 and a profile is
 * stored, which shows the user's name and the language-resource welcome texts. With dealer info,
 * the texts depend on whether the profile has a Name.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

using Xamarin.Forms;
using Android.Graphics;

namespace NewsApp.Droid
{
    public class Fragment_Onboarding_Page1 : Fragment
    {
        /// <summary>
        /// Leaves _dealerInfo null, which sends OnCreateView down the branch without dealer info.
        /// </summary>
        public Fragment_Onboarding_Page1()
        {
        }

        public Fragment_Onboarding_Page1(DealerInfo dealerInfo)
        {
            this._dealerInfo = dealerInfo;
        }

        /// <summary>
        /// Set only by the one-argument constructor; null otherwise.
        /// </summary>
        DealerInfo _dealerInfo { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            var resultView = inflater.Inflate(Resource.Layout.ActivityOnboarding_Page1, container, false);

            var tv_Onboarding_Head_Text = (Android.Widget.TextView)resultView.FindViewById(Resource.Id.tv_Onboarding_Head_Text);
            tv_Onboarding_Head_Text.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            tv_Onboarding_Head_Text.SetTextColor(Android.Graphics.Color.White);

            Android.Widget.TextView tv_Onboarding_Page1_Name = (Android.Widget.TextView)resultView.FindViewById(Resource.Id.tv_Onboarding_Page1_Name);
            tv_Onboarding_Page1_Name.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            tv_Onboarding_Page1_Name.SetTextColor(Android.Graphics.Color.White);

            Android.Widget.TextView tv_Onboarding_Sub_Text = (Android.Widget.TextView)resultView.FindViewById(Resource.Id.tv_Onboarding_Sub_Text);
            tv_Onboarding_Sub_Text.Typeface = TypefaceLoader.Instance.Load("RobotoCondensed_Regular.ttf");
            tv_Onboarding_Sub_Text.SetTextColor(Android.Graphics.Color.White);

            var profile = App.Storage.profileStorage.profile;
            
            if (this._dealerInfo == null)
            {
                if (App.Config.AppId == 4074 && profile != null)
                {
                    tv_Onboarding_Page1_Name.Text = profile.Firstname + " " + profile.Name;
                    tv_Onboarding_Head_Text.Text = NewsApp.Resources.ApplicationLanguage.Onboarding_Head_Text;
                    tv_Onboarding_Sub_Text.Text = NewsApp.Resources.ApplicationLanguage.Onboarding_Sub_Text;
                }
            }
            else
            {
                // A missing profile or an empty Name selects the second set of dealer texts, with
                // WelcomeTo in the name slot; otherwise the first set is used and the name slot
                // shows Firstname and Name joined by one space.
                if (profile == null || string.IsNullOrEmpty(profile.Name))
                                  {
                    tv_Onboarding_Head_Text.Text = this._dealerInfo.Onboarding.WelcomeTitle2;
                    tv_Onboarding_Page1_Name.Text = this._dealerInfo.Onboarding.WelcomeTo;
                    tv_Onboarding_Sub_Text.Text = this._dealerInfo.Onboarding.WelcomeText2;
                }
                else
                {
                    tv_Onboarding_Head_Text.Text = this._dealerInfo.Onboarding.WelcomeTitle1;
                    tv_Onboarding_Page1_Name.Text = profile.Firstname + " " + profile.Name;
                    tv_Onboarding_Sub_Text.Text = this._dealerInfo.Onboarding.WelcomeText1;
                }
            }
            return resultView;
        }
    }
}
