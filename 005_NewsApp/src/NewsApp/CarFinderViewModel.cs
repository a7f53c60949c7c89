/*
 * Keeps one parked-car position. It is loaded from the plugin settings on creation and written
 * back each time it is set or cleared. The map view sets CurrentLocation and listens to the two
 * events. ShowLocationCommand raises one of those events and flips LocationButtonImage, so the
 * button alternates between car and user while a car is parked. AddRemoveCarCommand copies the
 * current position into CarLocation, or clears it.
 */
using System;
using System.Windows.Input;
using NewsApp.Navigation;
using Plugin.Settings;

namespace NewsApp
{
    /// <summary>
    /// Remembers where the car was parked: the map reports the user's position, "park here" keeps
    /// it as the car's position (stored across starts), and the location button moves the map
    /// between the user and the car.
    /// </summary>
    public class CarFinderViewModel : InformationViewModel
    {
        /// <summary>
        /// The settings key under which the position is stored as "latitude;longitude" text.
        /// </summary>
        private const string CarLocationKey = "NewsApp.CarFinderViewModel.CarLocation";
        private Location _carLocation;
        private Location _currentLocation;
        private MapAddCarButtonImageType _addCarButtonImage;
        /// <summary>
        /// The first press of the location button goes to the car, if one is parked.
        /// </summary>
        private MapLocationImageType _locationButtonImage = MapLocationImageType.CarLocation;

        public CarFinderViewModel(Settings settings, Categories categories, InformationPage mainPage, ApplicationNavigation navigation)
            : base(settings, categories, mainPage, navigation)
        {
            NavigationBar.LeftButton.Image = Resources.EmbededImages.BackButtonMask;
            NavigationBar.RightButton.Image = Resources.EmbededImages.NoButtonMask;
            NavigationBar.ShowTitle();
            // Setting the position through the property also picks the matching add/remove button
            // image at start.
            CarLocation = LoadCarLocation();
            AddRemoveCarCommand = new DelegateCommand(AddRemoveCar);
            ShowLocationCommand = new DelegateCommand(ShowLocation);
        }

        /// <summary>
        /// Both events start with an empty handler, so raising them without a subscriber does not
        /// throw.
        /// </summary>
        public event EventHandler ShowUserLocationHandler = (s, e) => { };

        public event EventHandler ShowCarLocationHandler = (s, e) => { };

        public Location CarLocation
        {
            get { return _carLocation; }
            set
            {
                Set(ref _carLocation, value);
                // The button image follows the position: no car means "add", a parked car means
                // "remove".
                AddCarButtonImage = value == null ? MapAddCarButtonImageType.AddCar : MapAddCarButtonImageType.RemoveCar;
            }
        }

        /// <summary>
        /// The user's position as the map last reported it.
        /// </summary>
        public Location CurrentLocation
        {
            get { return _currentLocation; }
            set { Set(ref _currentLocation, value); }
        }

        public MapAddCarButtonImageType AddCarButtonImage
        {
            get { return _addCarButtonImage; }
            set { Set(ref _addCarButtonImage, value); }
        }

        /// <summary>
        /// The position the location button moves to next.
        /// </summary>
        public MapLocationImageType LocationButtonImage
        {
            get { return _locationButtonImage; }
            set { Set(ref _locationButtonImage, value); }
        }

        /// <summary>
        /// Parks the car at the user's position, or forgets the parked position.
        /// </summary>
        public ICommand AddRemoveCarCommand { get; set; }

        public ICommand ShowLocationCommand { get; set; }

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

        public void SelectCarLocation()
        {
            // After the map moves to the car, the next press moves it to the user.
            LocationButtonImage = MapLocationImageType.UserLocation;
            ShowCarLocationHandler(this, EventArgs.Empty);
        }

        public void SelectUserLocation()
        {
            LocationButtonImage = MapLocationImageType.CarLocation;
            ShowUserLocationHandler(this, EventArgs.Empty);
        }

        private void ShowLocation()
        {
            // Without a parked car, the button always goes to the user's position, whatever the
            // image says.
            if (LocationButtonImage == MapLocationImageType.CarLocation && CarLocation != null)
            {
                SelectCarLocation();
            }
            else
            {
                SelectUserLocation();
            }
        }

        private void AddRemoveCar()
        {
            if (CarLocation == null)
            {
                if (CurrentLocation == null)
                {
                    // Without a reported user position there is nothing to park at, so nothing
                    // changes and nothing is saved.
                    return;
                }
                // A new Location is made, so later updates of CurrentLocation do not move the
                // parked car.
                CarLocation = new Location { Latitude = CurrentLocation.Latitude, Longitude = CurrentLocation.Longitude };
            }
            else
            {
                CarLocation = null;
            }
            // Runs after both branches, so clearing also stores an empty value.
            SaveCarLocation(CarLocation);
        }

        private static Location LoadCarLocation()
        {
            // A missing key gives an empty string. Split on that gives one part, so the length
            // check returns null. "48.1;11.5" gives two parts and a Location.
            var value = CrossSettings.Current.GetValueOrDefault(CarLocationKey, string.Empty);
            var parts = value.Split(';');
            double latitude, longitude;
            if (parts.Length != 2
                || !double.TryParse(parts[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out latitude)
                || !double.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out longitude))
            {
                return null;
            }
            return new Location { Latitude = latitude, Longitude = longitude };
        }

        private static void SaveCarLocation(Location location)
        {
            // Invariant culture keeps the decimal point a dot, so the ';' separator and the parse
            // above still work where the locale uses a decimal comma.
            var value = location == null ? string.Empty
                : string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0};{1}", location.Latitude, location.Longitude);
            CrossSettings.Current.AddOrUpdateValue(CarLocationKey, value);
        }
    }
}
