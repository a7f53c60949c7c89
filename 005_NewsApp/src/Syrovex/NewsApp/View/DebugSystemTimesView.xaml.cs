/*
 * Code-behind that hands its view model and base data to CBaseView, then builds its compiled XAML
 * markup.
 */
using Syrovex.NewsApp.ViewModel;
using Syrovex.NewsApp.Util;


namespace Syrovex.NewsApp.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CDebugSystemTimesView : CBaseView<CDebugSystemTimesViewModel>
    {
        public CDebugSystemTimesView(CDebugSystemTimesViewModel oViewModel, IViewModelBaseData oViewModelData)
            : base(oViewModel, oViewModelData)
        {
            InitializeComponent();
        }

        public override NewsAppViewMode? ViewMode
        {
            // Null means this view reports no NewsAppViewMode value.
            get { return null; }
        }
    }
}
