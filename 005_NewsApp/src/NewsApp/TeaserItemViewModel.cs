using System.Windows.Input;

namespace NewsApp
{
    /// <summary>
    /// One page of the teaser carousel; SelectCommand opens its target.
    /// </summary>
    public class TeaserItemViewModel
    {
        public string Title { get; set; }

        public string Image { get; set; }

        public ICommand SelectCommand { get; set; }
    }
}
