using System.Windows.Input;

namespace NewsApp
{
    /// <summary>
    /// The small map block of an article; ClickCommand opens the full map screen.
    /// </summary>
    public class MapViewModel
    {
        public LocationInfo Location { get; set; }

        public ICommand ClickCommand { get; set; }
    }
}
