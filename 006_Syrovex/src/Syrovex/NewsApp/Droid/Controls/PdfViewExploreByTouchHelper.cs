/*
 * Presents the PDF view to accessibility services as a single virtual view that covers the whole
 * view area. The renderer supplies the page's accessible text, and no actions are handled.
 */
using System.Collections.Generic;
using AndroidX.CustomView.Widget;
using Com.Github.Evdalix.Pdfviewer;

namespace Syrovex.NewsApp.Droid.Controls
{
    /// <summary>
    /// Gives accessibility services the shown PDF page as one virtual view of the PDF viewer.
    /// </summary>
    public class PdfViewExploreByTouchHelper : ExploreByTouchHelper
    {
        /// <summary>
        /// The only virtual view id; every hit inside the view maps to it.
        /// </summary>
        private const int c_nPageVirtualViewId = 0;

        private readonly PdfViewRenderer m_oRenderer;
        private readonly PDFView m_oPdfView;

        public PdfViewExploreByTouchHelper(PdfViewRenderer oRenderer, PDFView oPdfView) : base(oPdfView)
        {
            m_oRenderer = oRenderer;
            m_oPdfView = oPdfView;
        }

        /// <summary>
        /// The page's accessible text (the element's PdfPageAccessibleContent).
        /// </summary>
        public string PageContentDescription => m_oRenderer?.Element?.PdfPageAccessibleContent;

        protected override int GetVirtualViewAt(float x, float y)
        {
            // Bounds are inclusive at 0 and exclusive at the size. With a width of 1080, x = 1079
            // hits the page and x = 1080 returns InvalidId.
            return (x >= 0 && y >= 0 && x < m_oPdfView.Width && y < m_oPdfView.Height) ? c_nPageVirtualViewId : InvalidId;
        }

        protected override void GetVisibleVirtualViews(IList<Java.Lang.Integer> virtualViewIds)
        {
            // Exactly one virtual view is always reported, whatever page is shown.
            virtualViewIds.Add(new Java.Lang.Integer(c_nPageVirtualViewId));
        }

        protected override bool OnPerformActionForVirtualView(int virtualViewId, int action, Android.OS.Bundle arguments)
        {
            // No action is handled, so each one is reported as not performed.
            return false;
        }
    }
}
