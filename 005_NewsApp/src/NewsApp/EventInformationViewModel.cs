/*
 * Builds the screen state for one event from an EventInfo. It formats the time range, derives a
 * map location only when both coordinates exist, and reads the calendar store to learn whether the
 * event was already added. The calendar commands go through the platform ICalendarService and
 * record the returned entry id in EventsInCalendarStorage, keyed by event id, so a later removal
 * needs that stored id. Bookmarks live in App.Storage.Favorites, and the right button's image is
 * refreshed after each toggle.
 */
using System.Linq;
using System.Windows.Input;
using NewsApp.Navigation;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// One event: title, address, time, picture, HTML description and map pin, with a switch that
    /// adds it to the device calendar (remembered per event) and a bookmark button.
    /// </summary>
    public class EventInformationViewModel : InformationViewModel
    {
        private readonly EventInfo _eventInfo;
        /// <summary>
        /// Maps event id to calendar entry id; it is read in the constructor and written only from
        /// the calendar callbacks.
        /// </summary>
        private readonly EventsInCalendarStorage _inCalendar = new EventsInCalendarStorage();
        private bool _isPlay;
        private bool _isLoading;
        private bool _isInCalendar;

        public EventInformationViewModel(EventInfo eventInfo, Settings settings, Categories categories,
            InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            _eventInfo = eventInfo;
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.ShowTitle();
            // The commands are created before the null check so the view's bindings find them even
            // when no event was given.
            AddToCalendarCommand = new DelegateCommand(AddToCalendar);
            RemovFromCalendarCommand = new DelegateCommand(RemoveFromCalendar);
            LoadedCommand = new DelegateCommand(() => IsLoading = false);
            // Without an event, the right button shows no image and all display properties keep
            // their defaults; the bookmark and calendar handlers also return early in this case.
            if (eventInfo == null)
            {
                NavigationBar.RightButton.Image = Resources.EmbededImages.NoButtonMask;
                return;
            }
            NavigationBar.Title = eventInfo.Title;
            Title = eventInfo.Title;
            Address = eventInfo.Address;
            Time = FormatTime(eventInfo);
            Image = eventInfo.Image;
            Content = eventInfo.Content;
            IsShowContent = !string.IsNullOrEmpty(Content);
            // The loading state is on only when there is a description to render, and
            // LoadedCommand turns it off once the view reports it is done.
            IsLoading = IsShowContent;
            // A location needs both coordinates; for example, a latitude with a null longitude
            // gives no pin and IsShowMap false.
            if (eventInfo.Latitude.HasValue && eventInfo.Longitude.HasValue)
            {
                Location = new LocationInfo
                {
                    Title = eventInfo.Title,
                    Address = eventInfo.Address,
                    Latitude = eventInfo.Latitude.Value,
                    Longitude = eventInfo.Longitude.Value
                };
            }
            IsShowMap = Location != null;
            // Sets the backing field directly, so no change notice is raised during construction.
            _isInCalendar = _inCalendar.InCalendar().ContainsKey(eventInfo.Id);
            UpdateBookmarkImage();
        }

        public string Title { get; private set; }

        public string Address { get; private set; }

        public string Time { get; private set; }

        public string Image { get; private set; }

        public string Content { get; private set; }

        public LocationInfo Location { get; private set; }

        public bool IsShowContent { get; private set; }

        public bool IsShowMap { get; private set; }

        public string CalendatTitle
        {
            get { return "Im Kalender speichern"; }
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set { Set(ref _isLoading, value); }
        }

        public bool IsInCalendar
        {
            get { return _isInCalendar; }
            set { Set(ref _isInCalendar, value); }
        }

        /// <summary>
        /// Flipped when the page appears and when playback must stop, as for articles.
        /// </summary>
        public bool IsPlay
        {
            get { return _isPlay; }
            set { Set(ref _isPlay, value); }
        }

        public ICommand AddToCalendarCommand { get; set; }

        public ICommand RemovFromCalendarCommand { get; set; }

        /// <summary>
        /// The view runs it once the description has been rendered.
        /// </summary>
        public ICommand LoadedCommand { get; set; }

        public override bool MenuEnabled
        {
            get { return false; }
        }

        public override bool IsSupportLandscape
        {
            get { return false; }
        }

        public override int GetCurrentCategoryId()
        {
            return -1;
        }

        public override void NavigationBarLeftButtonExecute()
        {
            NavigateBack();
        }

        /// <summary>
        /// Toggles the event in the bookmarks.
        /// </summary>
        public override void NavigationBarRightButtonExecute()
        {
            if (_eventInfo == null)
            {
                return;
            }
            // The bookmark store is queried with the event id here, so events and articles share
            // it.
            if (App.Storage.Favorites.IsArticleInBookmarks(_eventInfo.Id))
            {
                App.Storage.Favorites.Remove(_eventInfo.Id);
            }
            else
            {
                App.Storage.Favorites.AddEvent(_eventInfo.Id, _eventInfo.Title);
            }
            UpdateBookmarkImage();
        }

        private void UpdateBookmarkImage()
        {
            // Only reached with a non-null event: the constructor returns before calling it when
            // eventInfo is null, and the right button handler checks first.
            NavigationBar.RightButton.Image = App.Storage.Favorites.IsArticleInBookmarks(_eventInfo.Id)
                ? Resources.EmbededImages.FavoriteActiveButtonMask
                : Resources.EmbededImages.FavoritePassiveButtonMask;
        }

        private static string FormatTime(EventInfo eventInfo)
        {
            var start = DateUtils.FormatDateAndTime(DateUtils.ToDateFromUnixTimestamp(eventInfo.Start));
            var end = DateUtils.FormatDateAndTime(DateUtils.ToDateFromUnixTimestamp(eventInfo.End));
            // Only the start is shown when the end formats to an empty string or to the same text
            // as the start; otherwise start text A and end text B give "A - B".
            return string.IsNullOrEmpty(end) || end == start ? start : start + " - " + end;
        }

        /// <summary>
        /// The calendar answers with the id of its entry, which is kept so the entry can be removed.
        /// </summary>
        private void AddToCalendar()
        {
            // An add while the event is already marked as in the calendar is ignored.
            if (_eventInfo == null || IsInCalendar)
            {
                return;
            }
            var info = new CalendarEventInfo
            {
                Title = _eventInfo.Title,
                Description = _eventInfo.Address,
                Location = _eventInfo.Address,
                StartTime = DateUtils.ToDateFromUnixTimestamp(_eventInfo.Start) ?? System.DateTime.Now,
                EndTime = DateUtils.ToDateFromUnixTimestamp(_eventInfo.End ?? _eventInfo.Start) ?? System.DateTime.Now,
            };
            DependencyService.Get<ICalendarService>().AddToCalendar(info, (calendarId, error) =>
            {
                // An empty entry id leaves the state unchanged, whatever error is passed.
                if (string.IsNullOrEmpty(calendarId))
                {
                    return;
                }
                _inCalendar.Add(_eventInfo.Id, calendarId);
                IsInCalendar = true;
            });
        }

        private void RemoveFromCalendar()
        {
            string calendarId;
            // There is nothing to remove unless an entry id was stored for this event.
            if (_eventInfo == null || !_inCalendar.InCalendar().TryGetValue(_eventInfo.Id, out calendarId))
            {
                return;
            }
            DependencyService.Get<ICalendarService>().RemoveFromCalendar(calendarId, error =>
            {
                // The stored id and the flag are cleared whatever error the callback reports.
                _inCalendar.Remove(_eventInfo.Id);
                IsInCalendar = false;
            });
        }
    }
}
