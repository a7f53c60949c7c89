/*
 * View model for a page of map locations. The constructor sets up the navigation bar and starts a
 * cache-and-network load whose callback, DataLoaded, fills Items on the main thread. Each location
 * becomes a LocationItemViewModel with coordinates, a pin type and a click command. The command
 * opens the article for the first post linked to that place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using NewsApp.Helpers;
using NewsApp.Navigation;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace NewsApp
{
    public class LocationsInformationViewModel : InformationViewModel
    {
        List<LocationItemViewModel> _items;

        public LocationsInformationViewModel(string title, Settings settings, Categories categories,
            InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.FavoriteButtonMask;
            NavigationBar.Title = title;
            NavigationBar.ShowTitle();

            LoadData();
        }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public override bool IsSupportLandscape
        {
            get { return false; }
        }

        public List<LocationItemViewModel> Items
        {
            get { return _items; }
            set
            {
                // Set stores the new list and raises a change for "Items" so bound views redraw.
                Set(ref _items, value, "Items");
            }
        }

        async void LoadData()
        {
            // DataLoaded is passed as the callback; the API call delivers the result through it
            // instead of returning it.
            var request = new LocationRequest(DataLoaded);

            await App.Api.LoadFromCacheAndNetwork(request);
        }

        void DataLoaded (Locations locations)
        {
            // The title and Items are updated inside BeginInvokeOnMainThread because bound UI
            // properties change here.
            Device.BeginInvokeOnMainThread(() =>
            {
                NavigationBar.Title = locations.Title;

                // Only items with both latitude and longitude are kept; for example, of three
                // places where one lacks a longitude, two become pins.
                var locationItems = locations.Items
                   .Where(item => item.Latitude.HasValue && item.Longitude.HasValue)
                   .Select(item => new LocationItemViewModel
                   {
                       Title = item.Title,
                       Latitude = item.Latitude,
                       Longitude = item.Longitude,
                       Address = item.Address, 
                       PinType = item.PinType,
                       ClickCommand = new DelegateCommand(async () => 
                       {
                           var post = item.Posts.FirstOrDefault();
                           // A place with no linked post does nothing when tapped.
                           if (post == null)
                           {
							   return;
                           }
						   var postId = post.post_id;
						   var postCategoryId = post.cat_id;
                           var articleInfoViewModel = CreateArticleViewModel(postId, postCategoryId, null);
                           // The article page is pushed before its data loads, so it can appear
                           // while loading is still going on.
                           await NavigateToInformationView(articleInfoViewModel);
                           await articleInfoViewModel.LoadData(false, false);

                       }, null)
                   });

                // ToList runs the query once, so each command is created a single time and Items
                // gets a finished list.
                Items = locationItems.ToList();
            });
        }

        public override int GetCurrentCategoryId()
        {
            return -1;
        }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        public override async void NavigationBarRightButtonExecute()
        {
            await NavigateToInformationView(CreateFavoritesViewModel());
        }
    }

    /// <summary>
    /// Plain data for one map pin. Coordinates stay nullable here, although the view model only
    /// builds pins that have both.
    /// </summary>
    public class LocationItemViewModel
    {
        public string Title { get; set; }
        public double? Latitude { get; set; }

        public double? Longitude { get; set; }
        public string Address { get; set; }

        public LocationPinType PinType { get; set; }
        public System.Windows.Input.ICommand ClickCommand { get; set; }
    }
}
