/*
 * Lists the view model's editions with a name and a switch in each row, letting the user choose
 * which editions push a new issue. The view has no view mode and hides the view-mode button.
 */
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// Push for new issues: the editions, each with a switch.
/// </summary>
public class CPushEditionView : CBaseView<CPushEditionViewModel>
{
    public CPushEditionView(CPushEditionViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        var oHeading = new Label { Text = Strings.PushForNewEdition, FontSize = 18, FontAttributes = FontAttributes.Bold, Margin = new Thickness(15, 15, 15, 10) };

        var oEditions = new VerticalStackLayout { Spacing = 5 };
        // BindableLayout creates a row for every item of Editions at once, without recycling or
        // scrolling of its own, so the outer ScrollView does the scrolling.
        BindableLayout.SetItemTemplate(oEditions, new DataTemplate(CreateEditionRow));
        oEditions.SetBinding(BindableLayout.ItemsSourceProperty, nameof(CPushEditionViewModel.Editions));

        Content = new ScrollView { Content = new VerticalStackLayout { Children = { oHeading, oEditions } } };
    }

    private object CreateEditionRow()
    {
        var oName = new Label { VerticalOptions = LayoutOptions.Center };
        oName.SetBinding(Label.TextProperty, nameof(CPersonalizationItem.Name));
        var oSwitch = new Switch { VerticalOptions = LayoutOptions.Center };
        // TwoWay writes the toggled state back to Checked on the row's CPersonalizationItem, which
        // is the row's binding context.
        oSwitch.SetBinding(Switch.IsToggledProperty, new Binding(nameof(CPersonalizationItem.Checked), BindingMode.TwoWay));
        // The star column gives the name the remaining width and keeps the switch at the right
        // edge.
        var oGrid = new Grid { Padding = new Thickness(15, 5), ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        oGrid.Add(oName, 0, 0);
        oGrid.Add(oSwitch, 1, 0);
        return oGrid;
    }

    public override NewsAppViewMode? ViewMode => null;

    public override bool ShowViewModeButton => false;
}
