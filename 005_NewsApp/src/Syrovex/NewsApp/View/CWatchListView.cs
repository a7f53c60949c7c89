/*
 * Builds the watch list in code: a pull-to-refresh list of stories bound to the view model, with
 * an empty-list message and a wait spinner laid over it in the same grid cell. Selecting a story
 * runs StorySelectedCommand with it. Each cell's close icon runs RemoveCommand with that cell's
 * story.
 */
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// The native watch list: the stories marked for later, each with a remove button; a tap opens
/// the story, pulling down reloads the list.
/// </summary>
public class CWatchListView : CBaseView<CWatchListViewModel>
{
    public CWatchListView(CWatchListViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        var oList = new CollectionView { SelectionMode = SelectionMode.Single, ItemTemplate = new DataTemplate(CreateStoryCell) };
        oList.SetBinding(ItemsView.ItemsSourceProperty, nameof(CWatchListViewModel.WatchList));
        // SelectedItem is bound both ways, so the view model can set SelectedStory too. That also
        // raises SelectionChanged, so a story chosen by the model runs StorySelectedCommand just
        // like a tap does.
        oList.SetBinding(SelectableItemsView.SelectedItemProperty, new Binding(nameof(CWatchListViewModel.SelectedStory), BindingMode.TwoWay));
        oList.SelectionChanged += (oSender, oArgs) =>
        {
            // A cleared selection gives no CStory, so setting SelectedStory to null does not run
            // the command.
            if (oArgs.CurrentSelection.FirstOrDefault() is CStory oStory)
                ViewModel.StorySelectedCommand.Execute(oStory);
        };

        var oRefresh = new RefreshView { Content = oList };
        // RefreshView runs RefreshCommand on a pull and shows its spinner while IsRefreshing is
        // true. The view model must set IsRefreshing back to false to end it.
        oRefresh.SetBinding(RefreshView.CommandProperty, nameof(CWatchListViewModel.RefreshCommand));
        oRefresh.SetBinding(RefreshView.IsRefreshingProperty, nameof(CWatchListViewModel.IsRefreshing));

        var oEmpty = new Label { Text = Strings.NoStoriesOnWatchlist, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center, HorizontalTextAlignment = TextAlignment.Center, Margin = new Thickness(30) };
        oEmpty.SetBinding(IsVisibleProperty, nameof(CWatchListViewModel.IsWatchlistEmpty));

        var oWait = new ActivityIndicator { HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
        oWait.SetBinding(IsVisibleProperty, nameof(CWatchListViewModel.Wait));
        oWait.SetBinding(ActivityIndicator.IsRunningProperty, nameof(CWatchListViewModel.Wait));

        // All three children share one cell, and later children draw on top, so the empty label
        // and the spinner overlay the list.
        Content = new Grid { Children = { oRefresh, oEmpty, oWait } };
    }

    private object CreateStoryCell()
    {
        var oTitle = new Label { VerticalOptions = LayoutOptions.Center, LineBreakMode = LineBreakMode.TailTruncation, MaxLines = 2 };
        oTitle.SetBinding(Label.TextProperty, "Heading");
        // The close glyph renders as an icon only because FontFamily names the Material Symbols
        // font.
        var oRemove = new Label { FontFamily = "MaterialSymbols", FontSize = 22, Text = MaterialSymbols.Close, TextColor = Util.Colors.BaseColor, VerticalOptions = LayoutOptions.Center };
        AutomationProperties.SetName(oRemove, Strings.RemoveWatchlistAccessibilityLabel);
        var oTap = new TapGestureRecognizer();
        oTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
        // The label inherits the row's story as its binding context. That context is read at tap
        // time, so a recycled cell removes the story it shows now.
        oTap.Tapped += (oSender, oArgs) => ViewModel.RemoveCommand.Execute(oRemove.BindingContext);
        oRemove.GestureRecognizers.Add(oTap);
        var oGrid = new Grid { Padding = new Thickness(15, 10), ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        oGrid.Add(oTitle, 0, 0);
        oGrid.Add(oRemove, 1, 0);
        return oGrid;
    }

    /// <summary>
    /// Unlike the push-edition view, the mode comes from the view model.
    /// </summary>
    public override NewsAppViewMode? ViewMode => ViewModel.ViewMode;
}
