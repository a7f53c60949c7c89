/*
 * Shows a single-choice list for one onboarding step in one of two modes, picked at construction:
 * the dealer's locations, or the brands of the location stored in the profile. A location tap
 * writes the profile's LocationId and sends the "ReloadOnboardingFragment" message. A brand-mode
 * instance subscribes to that message and rebuilds its list, so picking a location refreshes the
 * brand choices. A brand tap writes BrandID; when no brand matches the stored one, brands flagged
 * defaultDesign are chosen and saved while the list is built.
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
    public class Fragment_Onboarding_Page3 : Fragment
    {
        private ArrayAdapter<string> adapter;
        /// <summary>
        /// False lists locations and true lists brands. It is fixed for the life of the fragment
        /// and also read by the shared click handler.
        /// </summary>
        private bool _useBrands;

        public Fragment_Onboarding_Page3 (DealerInfo dealerInfo, bool useBrands)
        {
            this._dealerInfo = dealerInfo;
            this._useBrands = useBrands;
        }

        private DealerInfo _dealerInfo { get; set; }
        /// <summary>
        /// Brands shown in brand mode, in row order, so click positions index into it. It is kept
        /// across rebuilds and replaced only when a location matches.
        /// </summary>
        private List<Brands> _brands {get; set;}

        public override void OnCreate (Bundle savedInstanceState)
        {
            base.OnCreate (savedInstanceState);
        }

        public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate (Resource.Layout.fragment_onboarding_page3, container, false);

            TextView textview_headline =  (TextView) view.FindViewById (Resource.Id.textview_headline);
            textview_headline.Typeface = TypefaceLoader.Instance.Load ("RobotoCondensed_Regular.ttf");
            textview_headline.SetTextColor (Color.White);

            ListView listView = (ListView) view.FindViewById (Resource.Id.listview);
            if (!_useBrands) {
                List<string> items = new List<string>();
                // Titles are added in the order of Locations, so a row index is also an index into
                // Locations; the check loop below and the click handler both rely on this.
                for (int i=0; i<_dealerInfo.Locations.Count; i++)
                {
                    items.Add(_dealerInfo.Locations.ElementAt(i).Title);
                }
                adapter = new ArrayAdapter<string>(Android.App.Application.Context, Android.Resource.Layout.SimpleListItemSingleChoice, items);

                listView.Adapter = adapter;
                listView.ItemClick += listView_ItemClick;

                //get profile
                Profile profile = App.Storage.profileStorage.profile;
                for (int i=0; i<_dealerInfo.Locations.Count; i++)
                {
                    // Checks the row whose Id equals the stored LocationId.
                    if (profile.LocationId.Equals(_dealerInfo.Locations.ElementAt(i).Id))
                    {
                        listView.SetItemChecked(i, true);
                    }
                }

                textview_headline.Text = _dealerInfo.Onboarding.LocationsText;
            } else {
                Profile profile = App.Storage.profileStorage.profile;
                updateForListView (listView);

                // Rebuilds the brand list whenever any sender posts this message, which the
                // location-mode click handler does after saving a new LocationId.
                Xamarin.Forms.MessagingCenter.Subscribe<object>(this, "ReloadOnboardingFragment", (sender) =>
                {
                    updateForListView(listView);
                }); 

                textview_headline.Text = _dealerInfo.Onboarding.BrandsText;
            }

            return view;
        }

        private void updateForListView(ListView listView){
            Profile profile = App.Storage.profileStorage.profile;
            // Takes the brands of the location matching the profile's LocationId. If several
            // match, the last one wins. If none match and no earlier call set _brands, the loops
            // below receive an empty list.
            foreach (location location in _dealerInfo.Locations)
            {
                if (location.Id.Equals (profile.LocationId)) {
                    _brands = location.brands;
                }
            }
            if (_brands == null) {
                _brands = new List<Brands>();
            }

            List<string> items = new List<string>();
            for (int i=0; i<_brands.Count; i++)
            {
                items.Add(_brands.ElementAt(i).title);
            }
            adapter = new ArrayAdapter<string>(Android.App.Application.Context, Android.Resource.Layout.SimpleListItemSingleChoice, items);

            listView.Adapter = adapter;
            listView.ItemClick += listView_ItemClick;

            //get profile
            bool setToDefault = false;
            for (int i=0; i<_brands.Count; i++)
            {
                // Brand IDs are compared as strings. A stored BrandID of "7" against brands with
                // IDs 3 and 7 checks row 1 and stops there.
                if (profile.BrandID.Equals(_brands.ElementAt(i).ID.ToString()))
                {
                    setToDefault = true;
                    listView.SetItemChecked(i, true);
                    break;
                }
            }

            // With no stored match, each brand flagged defaultDesign is checked and its ID written
            // to the profile in turn, so with several flagged, BrandID ends up holding the last
            // one's ID. With none flagged, nothing is checked and BrandID is left as it was.
            if (setToDefault == false) {
                for (int i=0; i<_brands.Count; i++)
                {
                    Brands brand = _brands[i];
                    if (brand.defaultDesign) {
                        listView.SetItemChecked (i, true);
                        profile.BrandID = brand.ID.ToString ();
                        App.Storage.profileStorage.profile = profile;
                    }
                }
            }
        }

        void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Profile profile = App.Storage.profileStorage.profile;
            if (!_useBrands) {
                // The tapped position maps straight to Locations because the rows were built in
                // that order. The message then tells brand-mode instances to rebuild.
                profile.LocationId = _dealerInfo.Locations.ElementAt (e.Position).Id;
                App.Storage.profileStorage.profile = profile;
                Xamarin.Forms.MessagingCenter.Send<object> (this, "ReloadOnboardingFragment");
            } else {
                if (_brands != null) {
                    // The row position indexes _brands; the rows are redrawn before the new
                    // BrandID is assigned to storage.
                    profile.BrandID = _brands.ElementAt (e.Position).ID.ToString ();
                    adapter.NotifyDataSetChanged ();
                    App.Storage.profileStorage.profile = profile;
                }
            }
        }

        void onResume(){
            System.Console.WriteLine ("onResume");
        }
    }
}
