/*
 * Gives the root page the toolbar background color and reveals m_ctrlVirtualSpace in that same
 * color, shifted 50 units down, logging rather than rethrowing any failure.
 */
using Syrovex.NewsApp.ViewModel;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.Api;
using Microsoft.Maui.Layouts;
using Microsoft.VisualBasic;



namespace Syrovex.NewsApp.View
{

    /// <summary>
    /// Root page
    /// </summary>
    public partial class CRootPage : CBasePage<CRootViewModel>
    {
        /// <summary>
        /// Hide launch screen
        /// </summary>
        private void HideLaunchScreen()
        {
            try
            {
                this.BackgroundColor = Util.Colors.ToolBarBkgColor;

                // Reads the page color just assigned, so this must run after it for both to match.
                m_ctrlVirtualSpace.BackgroundColor = this.BackgroundColor;
                // TranslationY moves only where the control is drawn, not its layout slot.
                m_ctrlVirtualSpace.TranslationY = 50;
                m_ctrlVirtualSpace.IsVisible = true;
            }
            catch (Exception ex)
            {
                // Any properties set before an exception keep their new values.
                CNewsTool.WriteLine(ex.ToString(), false, "HideLaunchScreenAsync");
            }
        }

    }

}
