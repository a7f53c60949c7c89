/*
 * Represents one row in the bookmark and notification-history lists. It holds display fields and
 * read and favorited flags that raise change notifications. The owning screen assigns the open and
 * favorite commands after it builds the row. IsPush marks rows built from notification history
 * rather than from saved bookmarks. The derived dummy type is what the paged notification list's
 * item factory creates.
 */
using System;
using System.Windows.Input;

namespace NewsApp
{

    public class FavoriteAndPushHistoryItemViewModel : ViewModelBase
    {
        bool _isFavorited;
        bool _isRead;

        public FavoriteAndPushHistoryItemViewModel(bool isPush)
        {
            IsPush = isPush;
        }

        protected FavoriteAndPushHistoryItemViewModel()
        {
        }

        public int Id { get; set; }

        public int? CategoryId { get; set; }

        public string Title { get; set; }

        public string Date { get; set; }

        public DateTime? DateTime { get; set; }

        public bool IsFavorited
        {
            get { return _isFavorited; }
            // Set raises change notification, so a row's star updates when the same item is
            // toggled from the other list or the bookmarks are reconciled with storage.
            set { Set(ref _isFavorited, value); }
        }

        public bool IsRead
        {
            get { return _isRead; }
            set { Set(ref _isRead, value); }
        }

        public bool IsPush { get; set; }

        public ItemType ItemType { get; set; }

        public ICommand OpenCommand { get; set; }

        public ICommand FavoriteCommand { get; set; }
    }

    public class DummyFavoriteAndPushHistoryItemViewModel : FavoriteAndPushHistoryItemViewModel
    {
        public DummyFavoriteAndPushHistoryItemViewModel()
        {
        }

    }
}
