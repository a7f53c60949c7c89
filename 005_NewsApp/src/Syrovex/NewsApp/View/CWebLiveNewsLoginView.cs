/*
 * Shows the login page in a portal web view whose address and login command are bound by name to
 * the view model. A busy indicator sits over it in the middle while the view model's Wait is set.
 */
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// The SSO login page in a portal web view; the renderer hands the login cookies to the view
/// model's login command.
/// </summary>
public class CWebLiveNewsLoginView : CBaseView<CWebLiveNewsLoginViewModel>
{
    public CWebLiveNewsLoginView(CWebLiveNewsLoginViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        var oWebView = new PortalWebView { HorizontalOptions = LayoutOptions.Fill, VerticalOptions = LayoutOptions.Fill };
        oWebView.SetBinding(PortalWebView.UriProperty, nameof(CWebLiveNewsLoginViewModel.Url));
        oWebView.SetBinding(PortalWebView.LoginCommandProperty, nameof(CWebLiveNewsLoginViewModel.LoginCommand));

        var oWait = new ActivityIndicator { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        oWait.SetBinding(IsVisibleProperty, nameof(CWebLiveNewsLoginViewModel.Wait));
        oWait.SetBinding(ActivityIndicator.IsRunningProperty, nameof(CWebLiveNewsLoginViewModel.Wait));

        // A grid with no row or column definitions stacks both children in one cell, so the
        // indicator lies over the web view.
        Content = new Grid { Children = { oWebView, oWait } };
    }

    public override NewsAppViewMode? ViewMode => null;

    public override bool ShowViewModeButton => false;
}
