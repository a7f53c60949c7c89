using Android.Content;
using Syrovex.NewsApp.Droid.Controls;

namespace Syrovex.NewsApp.Platforms.Android.Controls
{
    /// <summary>
    /// Draws CAutoFitLabel: the label whose text size fits its bounds (CAutoFitLabelRenderer).
    /// </summary>
    public class CAutoFitLabelHandler : CAutoFitLabelRenderer
    {
        public CAutoFitLabelHandler(Context oContext) : base(oContext)
        {
        }
    }
}
