namespace NewsApp
{
    /// <summary>
    /// The navigation bar of an InformationPage: two square buttons, and in the middle either the
    /// blog's logo (start screen) or a title with the category drop-down arrow.
    /// </summary>
    public class NavigationBarViewModel : ViewModelBase
    {
        private string _logoImageUrl;
        private string _title;
        private string _dropdownImage;
        private bool _isLogoVisible = true;
        private bool _isTitleVisible;

        public string LogoImageUrl
        {
            get { return _logoImageUrl; }
            set { Set(ref _logoImageUrl, value); }
        }

        public NavigationBarButtonViewModel LeftButton { get; set; }

        public NavigationBarButtonViewModel RightButton { get; set; }

        public string DropdownImage
        {
            get { return _dropdownImage; }
            set { Set(ref _dropdownImage, value); }
        }

        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        public bool IsLogoVisible
        {
            get { return _isLogoVisible; }
            set { Set(ref _isLogoVisible, value); }
        }

        public bool IsTitleVisible
        {
            get { return _isTitleVisible; }
            set { Set(ref _isTitleVisible, value); }
        }

        /// <summary>
        /// Swaps the logo for the title; screens below the start screen call it.
        /// </summary>
        public void ShowTitle()
        {
            IsLogoVisible = false;
            IsTitleVisible = true;
        }
    }
}
