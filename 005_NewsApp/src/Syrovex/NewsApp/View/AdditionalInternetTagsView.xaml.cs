/*
 * Builds the view for the additional internet tags view model, with no view mode, personalized
 * data and no view mode button, and adds a tablet-only margin.
 */
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

public partial class CAdditionalInternetTagsView : CBaseView<CAdditionalInternetTagsViewModel>
{
    public override NewsAppViewMode? ViewMode => null;
    public override bool HasPersonalizedData => true;
    public override bool ShowViewModeButton => false;

    public CAdditionalInternetTagsView(CAdditionalInternetTagsViewModel oViewModel,
        IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        // Runs before the margin change below, so the tablet margin replaces any margin the markup
        // sets.
        InitializeComponent();

        // Tablets get a uniform 20-unit margin on all four sides; other idioms keep their existing
        // margin.
        if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
        {
            Margin = new Thickness(20);
        }
    }
}
