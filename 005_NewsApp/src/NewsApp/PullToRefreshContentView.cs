/*
 * Declares three bindable properties that a platform renderer reads. The class has no behavior of
 * its own beyond keeping their values in the BindableObject value store.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// Content that can be pulled down to refresh: the platform renderer shows the spinner in Color
    /// while IsRefreshing and runs RefreshCommand.
    /// </summary>
    public class PullToRefreshContentView : ContentView
    {
        /// <summary>
        /// Two-way by default, so when the renderer sets it to true or false, the bound view-model
        /// property follows without an explicit mode in the binding.
        /// </summary>
        public static readonly BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(PullToRefreshContentView), false, BindingMode.TwoWay);

        /// <summary>
        /// Null by default. The class never checks CanExecute and never calls the command itself.
        /// </summary>
        public static readonly BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(PullToRefreshContentView), null);

        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(PullToRefreshContentView), Color.Default);

        public bool IsRefreshing
        {
            get { return (bool)GetValue(IsRefreshingProperty); }
            set { SetValue(IsRefreshingProperty, value); }
        }

        public ICommand RefreshCommand
        {
            get { return (ICommand)GetValue(RefreshCommandProperty); }
            set { SetValue(RefreshCommandProperty, value); }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }
    }
}
