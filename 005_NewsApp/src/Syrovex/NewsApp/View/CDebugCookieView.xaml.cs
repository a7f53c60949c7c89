/*
 * Content view bound to a CDebugCookieViewModel that builds its layout from XAML through
 * InitializeComponent and reports no view mode.
 */
namespace Syrovex.NewsApp.View
{
    public partial class CDebugCookieView : CBaseView<ViewModel.CDebugCookieViewModel>
    {
        public override Util.NewsAppViewMode? ViewMode => null;

        public CDebugCookieView(ViewModel.CDebugCookieViewModel oViewModel, ViewModel.IViewModelBaseData? oViewModelData)
            : base(oViewModel, oViewModelData) 
        {
            InitializeComponent();
        }
    }
}
