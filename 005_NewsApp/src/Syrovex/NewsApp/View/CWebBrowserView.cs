/*
 * Builds a page that fills its area with a web view opened at the view model's source, with a row
 * of glyph buttons beneath it; the buttons act on the web view directly.
 */
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// The in-app browser: a web view for the address or local HTML, with back, forward and reload
/// when the navigation toolbar is wanted.
/// </summary>
public class CWebBrowserView : CBaseView<CWebBrowserViewModel>
{
    public CWebBrowserView(CWebBrowserViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        var oWebView = new WebView { Source = ViewModel.Source, HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill };

        var oBack = ToolbarButton(MaterialSymbols.ArrowBack, () => oWebView.GoBack());
        var oReload = ToolbarButton(MaterialSymbols.Refresh, () => oWebView.Reload());
        // Visibility is read once here, not bound, so a later change of ShowNavigationToolbar
        // neither shows nor hides the row.
        var oToolbar = new HorizontalStackLayout { Spacing = 20, Padding = new Thickness(10, 5), IsVisible = ViewModel.ShowNavigationToolbar, Children = { oBack, oReload } };

        // The star row gives the web view all the height the auto-sized toolbar row leaves free.
        var oGrid = new Grid { RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) } };
        oGrid.Add(oWebView, 0, 0);
        oGrid.Add(oToolbar, 0, 1);
        Content = oGrid;
    }

    /// <summary>
    /// A label in the icon font with a tap recognizer serves as the button, and each tap calls the
    /// given action.
    /// </summary>
    private static Label ToolbarButton(string strGlyph, Action dAction)
    {
        var oButton = new Label { FontFamily = "MaterialSymbols", FontSize = 24, Text = strGlyph, TextColor = Util.Colors.BaseColor };
        var oTap = new TapGestureRecognizer();
        oTap.Tapped += (oSender, oArgs) => dAction();
        oButton.GestureRecognizers.Add(oTap);
        return oButton;
    }

    public override NewsAppViewMode? ViewMode => null;

    public override bool ShowViewModeButton => false;
}
