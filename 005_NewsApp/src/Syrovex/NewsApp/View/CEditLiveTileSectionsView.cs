/*
 * A XAML-compiled MAUI page that passes its view model and shared data to the base view, reports
 * no view mode and hides the view-mode button.
 */
using Microsoft.Maui.Controls.Xaml;

namespace Syrovex.NewsApp.View
{
    [global::Microsoft.Maui.Controls.Xaml.XamlCompilation(global::Microsoft.Maui.Controls.Xaml.XamlCompilationOptions.Compile)]
    public partial class CEditLiveTileSectionsView : CBaseView<Syrovex.NewsApp.ViewModel.CEditLiveTileSectionsViewModel>
    {
        public CEditLiveTileSectionsView(Syrovex.NewsApp.ViewModel.CEditLiveTileSectionsViewModel oViewModel, Syrovex.NewsApp.ViewModel.IViewModelBaseData oViewModelData): base(oViewModel, oViewModelData)
        {
            // Builds the controls declared in this page's XAML, after the base constructor has
            // run.
            InitializeComponent();
        }
        
        public override global::System.Nullable<global::Syrovex.NewsApp.Util.NewsAppViewMode> ViewMode { 
            get {
                // Null, so this page gives no view mode of its own.
                return default(global::System.Nullable<global::Syrovex.NewsApp.Util.NewsAppViewMode>);
            }
        }
        
        public override bool ShowViewModeButton { 
            get {
                return false;
            }
        } 
    }
}
