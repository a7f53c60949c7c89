using System.Collections.Generic;

namespace NewsApp
{
    /// <summary>
    /// The side menu of the Draravia InformationPage (the Shorties menu is NewsApp.ViewModels.MenuViewModel).
    /// </summary>
    public class MenuViewModel
    {
        public List<MenuItemViewModel> Items { get; set; }
    }
}
