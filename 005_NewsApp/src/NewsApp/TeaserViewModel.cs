using System.Collections.Generic;

namespace NewsApp
{
    /// <summary>
    /// The teaser carousel of the start screen.
    /// </summary>
    public class TeaserViewModel
    {
        public List<TeaserItemViewModel> Items { get; set; }
    }
}
