using System.Windows.Input;

namespace NewsApp
{
    /// <summary>
    /// One button of the navigation bar; screens swap its image (for example the bookmark state).
    /// </summary>
    public class NavigationBarButtonViewModel : ViewModelBase
    {
        private string _image;

        public string Image
        {
            get { return _image; }
            set { Set(ref _image, value); }
        }

        public ICommand Command { get; set; }
    }
}
