using System.Windows.Input;

namespace NewsApp
{
    /// <summary>
    /// One tile: its texts and image, the model it stands for (article, category, preset, post) and
    /// the flags that choose its look. The owning TilesViewModel sets the two commands.
    /// </summary>
    public class TileViewModel : ViewModelBase
    {
        private string _title;
        private string _text;
        private string _imageUrl;

        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        public string Text
        {
            get { return _text; }
            set { Set(ref _text, value); }
        }

        public string ImageUrl
        {
            get { return _imageUrl; }
            set { Set(ref _imageUrl, value); }
        }

        public object Model { get; set; }

        public TileUsage Usage { get; set; }

        /// <summary>
        /// Category name shown above the title by some tile layouts.
        /// </summary>
        public string Category { get; set; }

        public bool? HideTitle { get; set; }

        /// <summary>
        /// Unix time of the post, for the tile layouts that show its age.
        /// </summary>
        public string dateInterval { get; set; }

        public ICommand SelectCommand { get; set; }

        public ICommand DogEarCommand { get; set; }
    }
}
