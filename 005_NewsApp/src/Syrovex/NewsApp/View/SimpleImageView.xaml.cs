/*
 * Code-behind for a XAML view: the constructor hands the view model and its data to CBaseView,
 * then builds the markup-defined controls.
 */
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

public partial class CSimpleImageView : CBaseView<CSimpleImageViewModel>
{
    public CSimpleImageView(CSimpleImageViewModel oViewModel, CSimpleImageViewModelData oViewModelData) : base(oViewModel, oViewModelData)
    {
        InitializeComponent();
    }

    public override NewsAppViewMode? ViewMode
    {
        get
        {
            // This view reports no NewsAppViewMode value.
            return null;
        }
    }
}
