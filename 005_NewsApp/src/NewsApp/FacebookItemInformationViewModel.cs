/*
 * View model for the detail page of one Facebook post. The constructor finds the Facebook
 * category, sets up the navigation bar, reports the post's web address as a screen view to Google
 * Analytics, and then copies the post's fields into the properties a renderer reads. The left
 * button goes back and the right button opens favorites.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using NewsApp.Navigation;

namespace NewsApp
{
    public class FacebookItemInformationViewModel : InformationViewModel
    {
        readonly int _categoryId;

        public FacebookItemInformationViewModel(FacebookItem item, Settings settings, Categories categories,
            InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            // Takes the key of the first category whose type is FaceBook; First throws
            // InvalidOperationException if there is none.
            _categoryId = _categories.ItemsDictionary.First(c => c.Value.Type == ItemType.FaceBook).Key;

            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.FavoriteButtonMask;
			SetCategoryNameToNavigationTitle (_categoryId);
            NavigationBar.ShowTitle();

            //create name for google analytic
            var convertFacebookTitle = item.From.Name.Replace (" ", string.Empty);
            var facebookId = item.Id.Split ('_');
            var postAddress = string.Format ("https://www.facebook.com/{0}/posts/{1}", convertFacebookTitle, facebookId [1]); 
            DependencyService.Get<IGoogleAnalyticsService>().TrackScreen (postAddress);

            LoadData(item);
        }

        public override bool IsSupportLandscape
        {
            get { return false; }
        }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public string Image { get; set; }
        public bool IsNoImage { get; set; }
        public string Date { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }

        void LoadData(FacebookItem item)
        {
            Title = item.Caption;
            Date = DateUtils.FormatDateAndTime(item.CreatedTime);
            Text = item.Message;
            // A null or empty picture means no image, and no image URL is set.
            IsNoImage = string.IsNullOrEmpty(item.Picture);
            if (!IsNoImage)
            {
                // The picture URL is unescaped first, so "%2F" becomes "/".
                LoadImage(Uri.UnescapeDataString(item.Picture));
            }
        }    
        
        void LoadImage(string url)
        {
            Image = url;
        }

        public override int GetCurrentCategoryId()
        {
            return _categoryId;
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
}
