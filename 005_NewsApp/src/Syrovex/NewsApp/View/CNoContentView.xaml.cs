/*
 * Binds its view model and shared data to a compiled XAML view and reports a personal or general
 * view mode.
 */
using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CNoContentView : CBaseView<CNoContentViewModel>
{
    public CNoContentView( CNoContentViewModel oViewModel, IViewModelBaseData oViewModelData ) : base( oViewModel, oViewModelData )
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// A null view model, data object or Personal value all yield general; only true gives
    /// personal.
    /// </summary>
    public override NewsAppViewMode? ViewMode { get => (this.ViewModel?.ViewModelData?.Personal ?? false) ? NewsAppViewMode.ePersonal : NewsAppViewMode.eGeneral; }
}
