/*
 * Map view with two bindable properties, a user-interaction switch and the car's location, that
 * bindings and platform code can read or set.
 */
using Xamarin.Forms;

namespace NewsApp
{
    public class CarFinderMap: ContentView
    {
        /// <summary>
        /// Defaults to true, so interaction is on unless a binding turns it off.
        /// </summary>
        public static readonly BindableProperty UserInteractionProperty = BindableProperty.Create(nameof(UserInteraction), typeof(bool), typeof(CarFinderMap), true);

        public bool UserInteraction
        {
            get { return (bool)GetValue(UserInteractionProperty); }
            set { SetValue(UserInteractionProperty, value); }
        }  


        /// <summary>
        /// Defaults to null until a location is bound or set.
        /// </summary>
        public static readonly BindableProperty CarLocationProperty = BindableProperty.Create(nameof(CarLocation), typeof(Location), typeof(CarFinderMap), null);
        public Location CarLocation
        {
            get { return (Location)GetValue(CarLocationProperty); }
            set { SetValue(CarLocationProperty, value); }
        }  
    }

}
