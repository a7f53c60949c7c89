/*
 * Code-behind for a debug view that forwards menu-item taps to its view model, calling RemoveInfo
 * or ShowImage with the tapped item's CDebugInfo.
 */
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui.Controls.Xaml;

namespace Syrovex.NewsApp.View;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CDebugDbInfoView : CBaseView<CDebugDbInfoViewModel>
{
    public CDebugDbInfoView(CDebugDbInfoViewModel oViewModel, IViewModelBaseData oViewModelData)
        : base(oViewModel, oViewModelData)
    {
        InitializeComponent();
    }

    public void OnDelete(object oSender, EventArgs oEventArgs)
    {
        // A sender that isn't a MenuItem, or a parameter that isn't a CDebugInfo, becomes null
        // through the as-casts and is passed on as null.
        ViewModel.RemoveInfo((oSender as MenuItem)?.CommandParameter as CDebugInfo);
    }
    
    public void OnShow(object oSender, EventArgs oEventArgs)
    {
        ViewModel.ShowImage((oSender as MenuItem)?.CommandParameter as CDebugInfo);
    }

    public override NewsAppViewMode? ViewMode => null;
}
