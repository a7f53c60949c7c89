/*
 * Shows the final onboarding page: a headline styled like the other pages, white in the
 * RobotoCondensed regular typeface, holding the dealer's end text.
 */
using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace NewsApp.Droid
{
    public class Fragment_Onboarding_Page5 : Fragment
    {
        public Fragment_Onboarding_Page5 (DealerInfo dealerInfo)
        {
            this._dealerInfo = dealerInfo;
        }

        private DealerInfo _dealerInfo { get; set; }

        public override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate (Resource.Layout.fragment_onboarding_page5, container, false);

            TextView textview_headline =  (TextView) view.FindViewById (Resource.Id.textview_headline);
            textview_headline.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            textview_headline.SetTextColor (Color.White);
            // The text comes from _dealerInfo.Onboarding.EndText, so the fragment needs the dealer
            // info passed to its constructor; unlike Fragment_Onboarding_Page4, it has no
            // parameterless constructor.
            textview_headline.Text = _dealerInfo.Onboarding.EndText;

            return view;
        }
    }
}
