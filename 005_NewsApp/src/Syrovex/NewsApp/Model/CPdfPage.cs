/*
 * Holds the bindable state of one page in the e-paper reader. Every data property's setter goes
 * through SetProperty, inherited from CObservable, so the bound PdfView sees each change. The four
 * gesture and render commands are plain auto-properties, assigned by whoever builds the page, and
 * setting them runs no SetProperty call.
 */
using System.Windows.Input;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Model
{
    /// <summary>
    /// One page of the e-paper reader as the PdfView binds it: the page's PDF, its size, its
    /// multimedia overlay and the gestures on it.
    /// </summary>
    public partial class CPdfPage : CObservable
    {
        /// <summary>
        /// The string fields start as string.Empty rather than null, so bindings see empty text
        /// before a value is set.
        /// </summary>
        private string m_strPath = string.Empty;
        private int m_nPageNo;
        private int m_nLastPageNo;
        private double m_dHeight;
        private double m_dAspectRatio;
        private bool m_bPageLoaded;
        private string m_strMultimediaOverlay = string.Empty;
        private bool m_bShowMultimediaOverlay;
        private string m_strPdfPageAccessibleContent = string.Empty;

        public string Path { get => m_strPath; set => SetProperty(ref m_strPath, value); }
        public int PageNo { get => m_nPageNo; set => SetProperty(ref m_nPageNo, value); }
        public int LastPageNo { get => m_nLastPageNo; set => SetProperty(ref m_nLastPageNo, value); }
        public double Height { get => m_dHeight; set => SetProperty(ref m_dHeight, value); }
        public double AspectRatio { get => m_dAspectRatio; set => SetProperty(ref m_dAspectRatio, value); }
        public bool PageLoaded { get => m_bPageLoaded; set => SetProperty(ref m_bPageLoaded, value); }
        public string MultimediaOverlay { get => m_strMultimediaOverlay; set => SetProperty(ref m_strMultimediaOverlay, value); }
        public bool ShowMultimediaOverlay { get => m_bShowMultimediaOverlay; set => SetProperty(ref m_bShowMultimediaOverlay, value); }
        public string PdfPageAccessibleContent { get => m_strPdfPageAccessibleContent; set => SetProperty(ref m_strPdfPageAccessibleContent, value); }

        /// <summary>
        /// A command replaced after binding is not announced through SetProperty, so it should be
        /// set before the page is bound.
        /// </summary>
        public ICommand ShortTappedCommand { get; set; }
        public ICommand LongTappedCommand { get; set; }
        public ICommand MoveToCommand { get; set; }
        public ICommand OnRenderedCommand { get; set; }
    }
}
