/*
 * Bindable state of one tab: every property except Index goes through Set, which raises
 * PropertyChanged only when the new value differs from the old one.
 */
using System.Collections.ObjectModel;
using NewsApp.General1;
using Xamarin.Forms;

namespace NewsApp.ViewModels
{
    /// <summary>
    /// One category tab of ClassicMode: its title, its place, its selection look and its news.
    /// </summary>
    public class TabViewModel : ViewModelBase
    {
        private string _title;
        private bool _isSelected;
        private Color _titleColor = Color.Black;
        private ObservableCollection<IAdAndData> _newsList;

        public TabViewModel(string title)
        {
            _title = title;
        }

        public string Title
        {
            get => _title;
            set => Set(ref _title, value);
        }

        /// <summary>
        /// A plain property: changing it raises no PropertyChanged, so bound views keep showing the
        /// old value.
        /// </summary>
        public int Index { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set => Set(ref _isSelected, value);
        }

        public Color TitleColor
        {
            get => _titleColor;
            set => Set(ref _titleColor, value);
        }

        /// <summary>
        /// Assigning a different collection notifies the view; adding or removing items is reported
        /// by the ObservableCollection itself, not by this setter.
        /// </summary>
        public ObservableCollection<IAdAndData> newsList
        {
            get => _newsList;
            set => Set(ref _newsList, value);
        }
    }
}
