// Stand-in for Xamarin.Forms.Platform.Android's FormsApplicationActivity and FormsAppCompatActivity: LoadApplication makes the app current and shows its MainPage; the lifecycle sends Start/Sleep/Resume to the app.
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    enum LifecycleState { Created, Started, Resumed, Paused, Stopped, Restarted, Destroyed }

    /// <summary>The shared part of both Forms activities.</summary>
    sealed class FormsActivityCore
    {
        readonly Activity _activity;
        LifecycleState _previous = LifecycleState.Created, _current = LifecycleState.Created;

        public FormsActivityCore(Activity activity) { _activity = activity; }

        public Xamarin.Forms.Application Application { get; private set; }
        public Platform Platform { get; private set; }

        public void Load(Xamarin.Forms.Application application)
        {
            if (application == null) throw new ArgumentNullException(nameof(application));
            if (Application != null) Application.PropertyChanged -= OnAppPropertyChanged;
            Application = application;
            Xamarin.Forms.Application.SetCurrentApplication(application);
            application.PropertyChanged += OnAppPropertyChanged;
            if (_activity.Intent?.Data != null && Uri.TryCreate(_activity.Intent.DataString, UriKind.Absolute, out var link))
                application.SendOnAppLinkRequestReceived(link);
            SetMainPage();
        }

        void OnAppPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Xamarin.Forms.Application.MainPage)) SetMainPage();
        }

        void SetMainPage()
        {
            Platform ??= new Platform(_activity);
            Platform.SetPage(Application.MainPage);
        }

        public void Move(LifecycleState state)
        {
            _previous = _current;
            _current = state;
            if (Application == null) return;
            if (state == LifecycleState.Destroyed)
            {
                Application.PropertyChanged -= OnAppPropertyChanged;
                Platform?.Dispose();
                Platform = null;
                return;
            }
            if (_previous == LifecycleState.Created && _current == LifecycleState.Started) Application.SendStart();
            else if (_previous == LifecycleState.Restarted && _current == LifecycleState.Started) Application.SendResume();
            else if (_previous == LifecycleState.Paused && _current == LifecycleState.Stopped) Application.SendSleep();
        }

        public bool BackPressed() => Application?.MainPage?.SendBackButtonPressed() == true;
    }

    public partial class FormsApplicationActivity : Activity
    {
        readonly FormsActivityCore _core;

        protected FormsApplicationActivity() { _core = new FormsActivityCore(this); }

        protected void LoadApplication(Xamarin.Forms.Application application) => _core.Load(application);

        protected override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); _core.Move(LifecycleState.Created); }
        protected override void OnStart() { base.OnStart(); _core.Move(LifecycleState.Started); }
        protected override void OnResume() { base.OnResume(); _core.Move(LifecycleState.Resumed); }
        protected override void OnPause() { base.OnPause(); _core.Move(LifecycleState.Paused); }
        protected override void OnStop() { base.OnStop(); _core.Move(LifecycleState.Stopped); }
        protected override void OnRestart() { base.OnRestart(); _core.Move(LifecycleState.Restarted); }
        protected override void OnDestroy() { base.OnDestroy(); _core.Move(LifecycleState.Destroyed); }
        protected override void OnNewIntent(Intent intent) { base.OnNewIntent(intent); }

        public override void OnBackPressed()
        {
            if (_core.BackPressed()) return;
            base.OnBackPressed();
        }
    }

    public partial class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        readonly FormsActivityCore _core;

        protected FormsAppCompatActivity() { _core = new FormsActivityCore(this); }

        /// <summary>
        /// These and ToolbarResource are only stored here, whereas the library inflates these
        /// layouts as the tab bar and toolbar of its pages.
        /// </summary>
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }

        protected void LoadApplication(Xamarin.Forms.Application application) => _core.Load(application);

        protected override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); _core.Move(LifecycleState.Created); }
        protected override void OnStart() { base.OnStart(); _core.Move(LifecycleState.Started); }
        protected override void OnResume() { base.OnResume(); _core.Move(LifecycleState.Resumed); }
        protected override void OnPause() { base.OnPause(); _core.Move(LifecycleState.Paused); }
        protected override void OnStop() { base.OnStop(); _core.Move(LifecycleState.Stopped); }
        protected override void OnRestart() { base.OnRestart(); _core.Move(LifecycleState.Restarted); }
        protected override void OnDestroy() { base.OnDestroy(); _core.Move(LifecycleState.Destroyed); }

        public override void OnBackPressed()
        {
            if (_core.BackPressed()) return;
            base.OnBackPressed();
        }
    }
}
