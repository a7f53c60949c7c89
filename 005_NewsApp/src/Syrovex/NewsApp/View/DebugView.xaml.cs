/*
 * Builds a debug screen entirely in code as one scrollable column of buttons, switches and text
 * fields. Each control is bound by a path string to a member of CDebugViewModel, so each action or
 * setting is carried out by the view model rather than by this view. Three static helpers produce
 * the three kinds of row, and CreateDebugLayout lists them in display order. The bindings have no
 * explicit source, so they resolve against whatever BindingContext the controls inherit.
 */
namespace Syrovex.NewsApp.View;

using Syrovex.NewsApp.ViewModel;
using View = Microsoft.Maui.Controls.View;

public partial class CDebugView : CBaseView<CDebugViewModel>
{
    /// <summary>
    /// The view tree is built here instead of from markup. A ScrollView is the page content because
    /// the column holds dozens of rows, which would otherwise be cut off on a short screen.
    /// </summary>
    private void InitializeComponent()
    {
        Content = new ScrollView { Content = CreateDebugLayout() };
    }

    /// <summary>
    /// Creates new controls on each call and keeps no state, so it can be static. The nameof paths
    /// are checked against CDebugViewModel at compile time, which keeps them in step when members
    /// are renamed, although MAUI still resolves them by string at runtime.
    /// </summary>
    private static View CreateDebugLayout()
    {
        // Children appear in the order listed. Related rows are grouped: each interval field
        // follows the auto-rotate switch it tunes, and the three stress-test fields follow the
        // stress-test button.
        return new VerticalStackLayout
        {
            Spacing = 8,
            Padding = new Thickness(10),
            Children =
            {
                CreateCommandButton("Trace", nameof(CDebugViewModel.TraceCommand)),
                CreateCommandButton("File info", nameof(CDebugViewModel.FileInfoCommand)),
                CreateCommandButton("Average file size", nameof(CDebugViewModel.AverageFileSizeCommand)),
                CreateCommandButton("E-paper file size", nameof(CDebugViewModel.EPaperFileSizeCommand)),
                CreateCommandButton("View cookies", nameof(CDebugViewModel.ViewCookiesCommand)),
                CreateCommandButton("Delete issue thumbnails", nameof(CDebugViewModel.DeleteIssueThumbnailsCommand)),
                CreateCommandButton("Delete page PDF", nameof(CDebugViewModel.DeletePagePdfCommand)),
                CreateCommandButton("Delete issues", nameof(CDebugViewModel.DeleteIssuesCommand)),
                CreateCommandButton("Delete live news", nameof(CDebugViewModel.DeleteLiveNewsCommand)),
                CreateSwitchRow("Keep all e-paper issues", nameof(CDebugViewModel.KeepAllEPaperIssues)),
                CreateSwitchRow("Auto rotate page view (portrait)", nameof(CDebugViewModel.AutoRotatePageViewPortrait)),
                CreateEntryRow("Interval (portrait)", nameof(CDebugViewModel.AutoRotatePageViewPortraitInterval), Keyboard.Numeric),
                CreateSwitchRow("Auto rotate page view (landscape)", nameof(CDebugViewModel.AutoRotatePageViewLandscape)),
                CreateEntryRow("Interval (landscape)", nameof(CDebugViewModel.AutoRotatePageViewLandscapeInterval), Keyboard.Numeric),
                CreateSwitchRow("Auto rotate story view", nameof(CDebugViewModel.AutoRotateStoryView)),
                CreateEntryRow("Interval (story view)", nameof(CDebugViewModel.AutoRotateStoryViewInterval), Keyboard.Numeric),
                CreateCommandButton("Stress test e-paper", nameof(CDebugViewModel.StressTestEPaperCommand)),
                CreateEntryRow("Number of issues", nameof(CDebugViewModel.EPaperStressTestNumberOfIssues), Keyboard.Numeric),
                CreateEntryRow("Page runs", nameof(CDebugViewModel.EPaperPageStressTestRuns), Keyboard.Numeric),
                CreateEntryRow("Story runs", nameof(CDebugViewModel.EPaperStoryStressTestRuns), Keyboard.Numeric),
                CreateSwitchRow("Create all story HTML at once", nameof(CDebugViewModel.CreateAllStoryHtmlAtOnce)),
                CreateCommandButton("Stress test log", nameof(CDebugViewModel.StressTestLogCommand)),
                CreateCommandButton("Clear log", nameof(CDebugViewModel.ClearLogCommand)),
                CreateCommandButton("Show debug log", nameof(CDebugViewModel.ShowDebugLog)),
                CreateEntryRow("In-app browser test URL", nameof(CDebugViewModel.InAppBrowserTestUrl), Keyboard.Url),
                CreateSwitchRow("With navigation toolbar", nameof(CDebugViewModel.InAppBrowserWithNavigationToolbar)),
                CreateCommandButton("Open in-app browser", nameof(CDebugViewModel.OpenInAppBrowserCommand)),
                CreateEntryRow("Video player test URL", nameof(CDebugViewModel.VideoPlayerTestUrl), Keyboard.Url),
                CreateCommandButton("Open video view", nameof(CDebugViewModel.OpenDebugVideoViewCommand)),
                CreateCommandButton("Open PDF view", nameof(CDebugViewModel.OpenDebugPdfViewCommand)),
                CreateCommandButton("Request app store rating", nameof(CDebugViewModel.RequestAppStoreRatingCommand)),
                CreateCommandButton("Force app store rating", nameof(CDebugViewModel.ForceRequestAppStoreRatingCommand)),
                CreateEntryRow("Max parallel downloads", nameof(CDebugViewModel.MaxParallelDownloads), Keyboard.Numeric),
                CreateSwitchRow("Push notifications test mode", nameof(CDebugViewModel.PushNotificationsTestMode)),
                CreateCommandButton("Delete story CSS", nameof(CDebugViewModel.DeleteStoryCssCommand)),
                CreateCommandButton("Show download processes", nameof(CDebugViewModel.ShowDownloadProcessesCommand)),
                CreateCommandButton("Add file", nameof(CDebugViewModel.AddFileCommand)),
                CreateCommandButton("App exception", nameof(CDebugViewModel.AppExceptionCommand)),
                CreateCommandButton("App crash", nameof(CDebugViewModel.AppCrashCommand)),
                CreateCommandButton("Request service test", nameof(CDebugViewModel.RequestServiceTestCommand)),
            }
        };
    }

    /// <summary>
    /// The button has no Clicked handler and acts only through the bound Command. If the path does
    /// not resolve on the binding context, Command stays unset and the button does nothing when
    /// pressed.
    /// </summary>
    private static Button CreateCommandButton(string text, string commandPath)
    {
        var button = new Button { Text = text };
        button.SetBinding(Button.CommandProperty, commandPath);
        return button;
    }

    /// <summary>
    /// The label and switch sit side by side, and centring the label keeps its text level with the
    /// taller switch.
    /// </summary>
    private static View CreateSwitchRow(string text, string path)
    {
        var toggle = new Switch();
        // TwoWay makes flipping the switch write the new value to the view model property. That
        // property therefore needs a public setter for the toggle to have any effect.
        toggle.SetBinding(Switch.IsToggledProperty, path, BindingMode.TwoWay);
        return new HorizontalStackLayout
        {
            Spacing = 8,
            Children =
            {
                new Label { Text = text, VerticalOptions = LayoutOptions.Center },
                toggle
            }
        };
    }

    /// <summary>
    /// The label sits above the entry rather than beside it, which leaves the whole row width for
    /// long input such as URLs.
    /// </summary>
    private static View CreateEntryRow(string text, string path, Keyboard keyboard)
    {
        // Keyboard only picks the on-screen keyboard layout, for example digits for the interval
        // and run-count fields.
        var entry = new Entry { Keyboard = keyboard };
        // The entry edits a string Text property. Bound TwoWay, typed text is pushed to the view
        // model path, and a value already held there is shown when the binding is applied.
        entry.SetBinding(Entry.TextProperty, path, BindingMode.TwoWay);
        return new VerticalStackLayout
        {
            Children =
            {
                new Label { Text = text },
                entry
            }
        };
    }
}
