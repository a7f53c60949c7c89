using System;
using System.Windows.Input;
using NewsApp.Navigation;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// A web page inside the app. The view's web view reports the page title and loading state
    /// back; the link can be copied or opened in the device's browser.
    /// </summary>
    public class InAppWebInformationViewModel : InformationViewModel
    {
        private readonly IClipboardService _clipboardService;
        private string _url;
        private string _title;
        private bool _isLoading;

        public InAppWebInformationViewModel(string title, string url, IClipboardService clipboardService,
            Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            _clipboardService = clipboardService;
            _url = url;
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.NoButtonMask;
            Title = title;
            NavigationBar.ShowTitle();
            CopyUrlCommand = new DelegateCommand(() => _clipboardService.SetText(Url));
            OpenInBrowserCommand = new DelegateCommand(() => Device.OpenUri(new Uri(Url)));
        }

        public string Url
        {
            get { return _url; }
            set { Set(ref _url, value); }
        }

        /// <summary>
        /// The title shown in the navigation bar; an empty title given at the start is replaced by
        /// the page's own title once it has loaded.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                Set(ref _title, value);
                NavigationBar.Title = value;
            }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }

        public ICommand CopyUrlCommand { get; set; }

        public ICommand OpenInBrowserCommand { get; set; }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public override bool IsSupportLandscape
        {
            get { return true; }
        }

        public override int GetCurrentCategoryId()
        {
            return -1;
        }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }
    }
}
