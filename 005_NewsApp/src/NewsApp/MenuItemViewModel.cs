using System.Windows.Input;

namespace NewsApp
{
    /// <summary>
    /// One row of the side menu.
    /// </summary>
    public class MenuItemViewModel
    {
        public string Title { get; set; }

        public ICommand OpenCommand { get; set; }
    }
}
