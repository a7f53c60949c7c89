/*
 * Shows the push notification categories from App._categories as a multiple-choice list, with each
 * row checked from its category's PushActive flag. Tapping a row copies the row's new checked
 * state into PushActive and assigns the category list back. It then subscribes to or unsubscribes
 * from that category through PushManager.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;

namespace NewsApp.Droid
{
    public class Fragment_Onboarding_Page4 : Fragment
    {
        private ArrayAdapter<string> adapter;
        private ListView listView;

        public Fragment_Onboarding_Page4 ()
        {
        }

        public Fragment_Onboarding_Page4 (DealerInfo dealerInfo)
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
            View view = inflater.Inflate (Resource.Layout.fragment_onboarding_page4, container, false);

            TextView textview_headline =  (TextView) view.FindViewById (Resource.Id.textview_headline);
            textview_headline.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            textview_headline.SetTextColor (Color.White);
            // The parameterless constructor leaves _dealerInfo null, so the headline text is set
            // only when dealer info was given.
            if (_dealerInfo != null) {
                textview_headline.Text = _dealerInfo.Onboarding.PushcenterText;
            }

            List<Category> categories = App._categories.Items;

            List<string> items = new List<string>();
            for (int i=0; i<categories.Count; i++)
            {
                // A null title becomes an empty row rather than being dropped, which keeps row
                // positions equal to category indices for the check loop and the click handler.
                if (categories.ElementAt(i).Title != null) {
                    items.Add(categories.ElementAt(i).Title);
                } else {
                    items.Add (String.Empty);
                }
            }

            listView = (ListView) view.FindViewById (Resource.Id.listview);
            adapter = new ArrayAdapter<string>(Android.App.Application.Context, Android.Resource.Layout.SimpleListItemMultipleChoice, items);

            listView.Adapter = adapter;
            listView.ItemClick += listView_ItemClick;

            for (int i=0; i<categories.Count; i++)
            {
                listView.SetItemChecked(i, categories.ElementAt(i).PushActive);
            }

            return view;
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            List<Category> categories = App._categories.Items;
            // The list view has already toggled the tapped row when this runs, so IsItemChecked
            // gives the new state. That state becomes PushActive before the list is assigned back.
            categories.ElementAt (e.Position).PushActive = listView.IsItemChecked (e.Position);
            App._categories.Items = categories;

            // The push subscription follows the saved flag: a checked row subscribes to the
            // category Id, an unchecked one unsubscribes.
            if (categories.ElementAt (e.Position).PushActive) {
                PushManager.SubscribeToCategory (categories.ElementAt (e.Position).Id);
            } else {
                PushManager.UnsubscribeFromCategory (categories.ElementAt (e.Position).Id);
            }
        }
    }
}
