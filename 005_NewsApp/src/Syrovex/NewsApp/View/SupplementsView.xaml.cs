/*
 * Supplements page that hides the shared view-mode button and, once built, refreshes its page list
 * behind a fade-out and fade-in.
 */
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View
{
    public partial class CSupplementsView : CBaseView<CSupplementsViewModel>
    {
        #region Diplay Mode-Change
        /// <summary>
        /// Each view-mode member turns the button off: no overload, empty icon, hidden, no tap
        /// action and no mode.
        /// </summary>
        public override bool OverloadViewModeButton => false;
        public override string OverloadedViewModeButtonIcon => string.Empty;
        public override bool ShowViewModeButton => false;
        public override EventHandler<TappedEventArgs>? OverloadedViewModeButtonAction => null;
        public override NewsAppViewMode? ViewMode => null;
        #endregion
        #region Constructor
        public CSupplementsView(CSupplementsViewModel oViewModel, CSupplementsViewModelData oViewModelData) : base(oViewModel, oViewModelData)
        {
            // Must run before ShowIssues so that m_ctrlPageListCollection exists.
            InitializeComponent();
            this.DoAnimatedMethod(ShowIssues);
        }
        #endregion
        private async Task ShowIssues()
        {
            try
            {
                // The list fades out over 500 ms before UpdateContent and back in afterwards, so
                // the refresh takes about one second.
                await m_ctrlPageListCollection.FadeTo(0, 500, Easing.CubicInOut);
                m_ctrlPageListCollection.UpdateContent();
                await m_ctrlPageListCollection.FadeTo(1, 500, Easing.CubicInOut);
            }
            catch (Exception oExec)
            {
                // Errors are logged under this method's name and are not rethrown.
                CNewsTool.WriteLine(oExec.ToString(), false, nameof(ShowIssues));
            }
        }
    }
}
