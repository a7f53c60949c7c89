using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Converter;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// The loaded issues: a card per downloaded issue, as "My issues" shows it; a tap opens the issue
/// when it may be read. Without downloads the screen says so.
/// </summary>
public class CMyLoadedIssuesView : CBaseView<CMyLoadedIssuesViewModel>
{
    public CMyLoadedIssuesView(CMyLoadedIssuesViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        var oList = new CollectionView { SelectionMode = SelectionMode.None, ItemTemplate = new DataTemplate(CreateIssueCell) };
        oList.SetBinding(ItemsView.ItemsSourceProperty, nameof(CMyLoadedIssuesViewModel.IssueList));

        var oEmpty = new Label { Text = Strings.NoLoadedIssues, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, Margin = new Thickness(30) };
        oEmpty.SetBinding(IsVisibleProperty, nameof(CMyLoadedIssuesViewModel.HasNoContent));

        Content = new Grid { Children = { oList, oEmpty } };
    }

    private object CreateIssueCell()
    {
        var oPreview = new IssuePreviewControl { HeightRequest = 300, Margin = new Thickness(15, 10) };
        oPreview.SetBinding(IssuePreviewControl.ThumbnailSourceProperty, new Binding("ThumbPath", converter: new CImageSourceConverter()));
        oPreview.SetBinding(IssuePreviewControl.IssueNameProperty, new Binding("Name"));
        oPreview.SetBinding(IssuePreviewControl.DateProperty, new Binding("Date"));
        oPreview.SetBinding(IssuePreviewControl.IsPermanentProperty, new Binding("Permanent"));
        oPreview.SetBinding(IssuePreviewControl.IsDownloadedProperty, new Binding("Downloaded"));
        // The same access check as the issue cards of "My issues": an issue not permitted is not opened.
        oPreview.SetBinding(IssuePreviewControl.MayReadProperty, new Binding("NotPermitted", converter: new CBooleanInverter()));
        oPreview.SetBinding(IssuePreviewControl.NoAccessMessageProperty, new Binding(nameof(CMyLoadedIssuesViewModel.NotPermittedShortMessage), source: ViewModel));
        oPreview.SetBinding(IssuePreviewControl.CommandProperty, new Binding(nameof(CMyLoadedIssuesViewModel.ShowIssueCommand), source: ViewModel));
        oPreview.SetBinding(IssuePreviewControl.CommandParameterProperty, new Binding("."));
        return oPreview;
    }

    public override NewsAppViewMode? ViewMode => ViewModel.ViewMode;
}
