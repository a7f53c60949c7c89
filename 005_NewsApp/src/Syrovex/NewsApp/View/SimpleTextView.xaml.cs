/*
 * Code-behind for a XAML view: the base constructor takes the view model and its data first, then
 * InitializeComponent builds the controls declared in markup.
 */
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

public partial class CSimpleTextView : CBaseView<CSimpleTextViewModel>
{
    public CSimpleTextView(CSimpleTextViewModel oViewModel, CSimpleTextViewModelData oViewModelData) : base(oViewModel, oViewModelData)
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
