/*
 * Hosts a PDF page inside a MAUI PdfView on Android by building a native PDFView viewer from the
 * element's file URI, and turns the viewer's touch and render callbacks into page-relative
 * coordinates for the element's commands. InitPdfViewer creates a fresh viewer, its accessibility
 * helper and four listeners each time it gets past its guard. It runs on first attach when the URI
 * qualifies, on any height change, on a reload with a new URI, and on a page update message for
 * the element's page number. Each listener inverts the viewer's zoom-and-offset matrix to map
 * screen points back onto page 0, then divides by page 0's size to get fractions. Hover, key and
 * focus events go through the accessibility helper first.
 */
using System;
using System.ComponentModel;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Util;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Runtime;
using Java.IO;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using View = Android.Views.View;
using Color = Android.Graphics.Color;
using Point = Microsoft.Maui.Graphics.Point;
using Rect = Android.Graphics.Rect;
using AndroidX.Core.View;
using Com.Github.Evdalix.Pdfviewer;
using Com.Github.Evdalix.Pdfviewer.Listener;
using Com.Github.Evdalix.Pdfviewer.Exception;
using Com.Github.Evdalix.Pdfviewer.Util;
using Com.Shockwave.Pdfium.Util;
using Android.Views.Accessibility;
using Syrovex.NewsApp.Droid.Controls;
using Java.Lang;

namespace Syrovex.NewsApp.Droid.Controls
{
    /// <summary>
    /// Element-side state lives in m_oPdfView, while m_oPdfiumViewer, m_oConfigurator and
    /// m_oExploreByTouchHelper are replaced together on every successful InitPdfViewer call and
    /// stay null until the first one.
    /// </summary>
    public class PdfViewRenderer : ViewRenderer<PdfView, PDFView>
    {
        public static float m_dblMinLeftMargin = 10f;
        public static float m_dblMinRightMargin = 20f;

        /// <summary>
        /// Maps a single tap to page coordinates and hands them to the element's ShortTapped
        /// command; returning true marks the tap as consumed for the viewer.
        /// </summary>
        private class OnTapListener : Java.Lang.Object, IOnTapListener
        {
            public PdfView m_oPdfView { get; }
            public PDFView m_oPdfiumViewer { get; }

            public OnTapListener(PdfView oPdfView, PDFView oPdfiumViewer)
            {
                m_oPdfView = oPdfView;
                m_oPdfiumViewer = oPdfiumViewer;
            }

            public bool OnTap(MotionEvent oMotionEvent)
            {
                System.Console.WriteLine($"TAP at x {oMotionEvent.GetX()}, y {oMotionEvent.GetY()}");
                // The viewer draws page point p at screen point p·Zoom + offset, so the matrix
                // scales first and then translates, and its inverse goes from screen back to page.
                // Example: with Zoom 2 and offsets (-100, -50), a tap at (300, 250) maps to
                // ((300+100)/2, (250+50)/2) = (200, 150).
                var oTransformMatrix = new Matrix();
                oTransformMatrix.PostScale(m_oPdfiumViewer.Zoom, m_oPdfiumViewer.Zoom);
                oTransformMatrix.PostTranslate(m_oPdfiumViewer.CurrentXOffset, m_oPdfiumViewer.CurrentYOffset);

                var oInvertedMatrix = PdfViewRenderer.InvertMatrix(oTransformMatrix);
                // Transform rewrites the event's own coordinates, so GetX and GetY below return
                // page units, not screen pixels.
                oMotionEvent.Transform(oInvertedMatrix);

                System.Console.WriteLine($"TAP TRANS at x {oMotionEvent.GetX()}, y {oMotionEvent.GetY()}");

                // Only page 0 is loaded (Pages(0) in InitPdfViewer), so its size is the reference.
                // On a 400 x 600 page, the point (200, 150) becomes (0.5, 0.25).
                var oPageSize = m_oPdfiumViewer.GetPageSize(0);
                var oRelativePoint = new Point(
                    oMotionEvent.GetX() / oPageSize.Width,
                    oMotionEvent.GetY() / oPageSize.Height
                );
                m_oPdfView.ShortTapped.Execute(oRelativePoint);

                var dblMappedPoints = new float[4] { 0, 0, m_oPdfiumViewer.Width, m_oPdfiumViewer.Height };
                oInvertedMatrix.MapPoints(dblMappedPoints);

                var dblLeft = dblMappedPoints[0] / oPageSize.Width;
                var dblRight = dblMappedPoints[2] / oPageSize.Width;
                var dblTop = dblMappedPoints[1] / oPageSize.Height;
                var dblBottom = dblMappedPoints[3] / oPageSize.Height;
                return true;
            }
        }

        /// <summary>
        /// Uses the same screen-to-page mapping as OnTapListener and sends the result to
        /// LongTapped. The callback returns nothing, so it does not report whether the press was
        /// consumed.
        /// </summary>
        private class OnLongPressListener : Java.Lang.Object, IOnLongPressListener
        {
            public PdfView m_oPdfView { get; }
            public PDFView m_oPdfiumViewer { get; }

            public OnLongPressListener(PdfView oPdfView, PDFView oPdfiumViewer)
            {
                m_oPdfView = oPdfView;
                m_oPdfiumViewer = oPdfiumViewer;
            }

            public void OnLongPress(MotionEvent oMotionEvent)
            {
                CNewsTool.WriteLine($"PDF OnTapListener -> LongTap");

                var oTransformMatrix = new Matrix();
                oTransformMatrix.PostScale(m_oPdfiumViewer.Zoom, m_oPdfiumViewer.Zoom);
                oTransformMatrix.PostTranslate(m_oPdfiumViewer.CurrentXOffset, m_oPdfiumViewer.CurrentYOffset);
         
                var oInvertedMatrix = PdfViewRenderer.InvertMatrix(oTransformMatrix);
                oMotionEvent.Transform(oInvertedMatrix);

                var oPageSize = m_oPdfiumViewer.GetPageSize(0);
                var oRelativePoint = new Point(
                    oMotionEvent.GetX() / oPageSize.Width,
                    oMotionEvent.GetY() / oPageSize.Height
                );
                m_oPdfView.LongTapped.Execute(oRelativePoint);
            }
        }

        /// <summary>
        /// Reports the visible part of page 0 once, after the viewer's first render, as fractions
        /// of the page size through OnRendered.
        /// </summary>
        private class OnRenderListener : Java.Lang.Object, IOnRenderListener
        {
            private PdfView m_oPdfView;
            private PDFView m_oPdfiumViewer;

            public OnRenderListener(PdfView oPdfView, PDFView oPdfiumViewer)
            {
                m_oPdfView = oPdfView;
                m_oPdfiumViewer = oPdfiumViewer;
            }

            public void OnInitiallyRendered(int p0)
            {
                if (m_oPdfView != null)
                {
                    var oPageSize = m_oPdfiumViewer.GetPageSize(0);
                    var oTransformMatrix = new Matrix();
                    oTransformMatrix.PostScale(m_oPdfiumViewer.Zoom, m_oPdfiumViewer.Zoom);
                    oTransformMatrix.PostTranslate(m_oPdfiumViewer.CurrentXOffset, m_oPdfiumViewer.CurrentYOffset);

                    var oInvertedMatrix = PdfViewRenderer.InvertMatrix(oTransformMatrix);
                    // Mapping the view's top-left (0,0) and bottom-right (Width, Height) corners
                    // through the inverse gives the visible rectangle in page units. Example: Zoom
                    // 1, no offset, and a 400 x 600 view on a 400 x 600 page give 0..1 on both
                    // axes. At Zoom 2 the end values halve to 0.5.
                    var dblMappedPoints = new float[4] { 0, 0, m_oPdfiumViewer.Width, m_oPdfiumViewer.Height };
                    oInvertedMatrix.MapPoints(dblMappedPoints);

                    var oPdfSize = new CPdfSize
                    {
                        XRelBeg = dblMappedPoints[0] / oPageSize.Width,
                        XRelEnd = dblMappedPoints[2] / oPageSize.Width,
                        YRelBeg = dblMappedPoints[1] / oPageSize.Height,
                        YRelEnd = dblMappedPoints[3] / oPageSize.Height
                    };
                    m_oPdfView?.OnRendered?.Execute(oPdfSize);
                }
            }
        }

        /// <summary>
        /// Sends the same visible-rectangle report as OnRenderListener during scrolling, but only
        /// when it differs from the last one sent.
        /// </summary>
        private class OnPageScrollListener : Java.Lang.Object, IOnPageScrollListener
        {
            private PdfView m_oPdfView;
            private PDFView m_oPdfiumViewer;
            /// <summary>
            /// Fingerprint of the last reported CPdfSize. It starts at 0, so the first scroll
            /// reports unless its fingerprint is also 0.
            /// </summary>
            private int m_nLastFingerprint;

            public OnPageScrollListener(PdfView oPdfView, PDFView oPdfiumViewer)
            {
                m_oPdfView = oPdfView;
                m_oPdfiumViewer = oPdfiumViewer;
            }

            public void OnPageScrolled(int p0, float p1)
            {
                if (m_oPdfView != null && m_oPdfiumViewer != null)
                {
                    var oPageSize = m_oPdfiumViewer.GetPageSize(0);
                    var oTransformMatrix = new Matrix();
                    oTransformMatrix.PostScale(m_oPdfiumViewer.Zoom, m_oPdfiumViewer.Zoom);
                    oTransformMatrix.PostTranslate(m_oPdfiumViewer.CurrentXOffset, m_oPdfiumViewer.CurrentYOffset);

                    var oInvertedMatrix = PdfViewRenderer.InvertMatrix(oTransformMatrix);
                    var dblMappedPoints = new float[4] { 0, 0, m_oPdfiumViewer.Width, m_oPdfiumViewer.Height };
                    oInvertedMatrix.MapPoints(dblMappedPoints);

                    var oPdfSize = new CPdfSize
                    {
                        XRelBeg = dblMappedPoints[0] / oPageSize.Width,
                        XRelEnd = dblMappedPoints[2] / oPageSize.Width,
                        YRelBeg = dblMappedPoints[1] / oPageSize.Height,
                        YRelEnd = dblMappedPoints[3] / oPageSize.Height
                    };
                    // Scroll callbacks arrive many times per gesture; comparing fingerprints keeps
                    // OnRendered from firing again for an unchanged viewport.
                    if (oPdfSize.Fingerprint != m_nLastFingerprint)
                    {
                        m_nLastFingerprint = oPdfSize.Fingerprint;
                        m_oPdfView?.OnRendered?.Execute(oPdfSize);
                    }
                }
            }
        }

        /// <summary>
        /// Element this renderer shows; it is overwritten on each OnElementChanged and cleared when
        /// disposing.
        /// </summary>
        private PdfView m_oPdfView;
        /// <summary>
        /// File path the viewer loads from; InitPdfViewer returns early while it is null.
        /// </summary>
        public string m_strUri { get; private set; }
        public PDFView m_oPdfiumViewer { get; private set; }
        public PDFView.Configurator m_oConfigurator { get; private set; }
        public bool MaySwipe { get; set; }
        private PdfViewExploreByTouchHelper m_oExploreByTouchHelper;

        public PdfViewRenderer(Context oContext) : base(oContext)
        {
        }

        /// <summary>
        /// Setup runs only when an element is first attached. A replacement (OldElement set) or a
        /// detach (Element null) returns after only updating m_oPdfView, so callbacks and the
        /// message subscription are not registered twice.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<PdfView> oEventArgs)
        {
            base.OnElementChanged(oEventArgs);
            m_oPdfView = oEventArgs.NewElement;

            if (oEventArgs.OldElement != null || Element == null)
            {
                return;
            }
            m_strUri = m_oPdfView.Uri;

            // Blank URIs and local resource images are not opened as PDF files, so no viewer is
            // created for them here.
            if (!string.IsNullOrWhiteSpace(m_strUri) && !CExtensions.IsLocalResourceImage(m_strUri))
            {
                InitPdfViewer();
            }
            // Any height change rebuilds the whole viewer from scratch rather than adjusting the
            // existing one.
            m_oPdfView.RegisterOnHeightChanged(nHeight =>
            {
                CNewsTool.WriteLine($"PDF Height changed to {nHeight}");
                InitPdfViewer();
            });
            m_oPdfView.RegisterOnReload(strUri =>
            {
                // Reloads only when the URI really changed. m_strUri may still be null here.
                if (!string.Equals(m_strUri, strUri) && !CExtensions.IsLocalResourceImage(strUri))
                {
                    m_strUri = strUri;
                    InitPdfViewer();
                }
            });
            // A fresh subscriber id ties the page-update subscription to this element;
            // OnPageUpdate rebuilds the viewer when a message names this element's page.
            Element.m_nSubscriberId = CNewsApp.GetSubscriberId();
            CNewsTool.SubscribeToMessage<CEPaperPageUpdateMessage>(Element.m_nSubscriberId, OnPageUpdate);
            Element.AddSubscriberId();

            var oNewElement = oEventArgs.NewElement;
            if (oNewElement != null)
            {
                ImportantForAccessibility = ImportantForAccessibility.Yes;
            }
        }

        protected override void OnElementPropertyChanged(object oSender, PropertyChangedEventArgs oEA)
        {
            base.OnElementPropertyChanged(oSender, oEA);

            // Only the scale behaviour property is handled. It applies to the current viewer
            // without rebuilding it, and does nothing before the native control exists.
            if (oEA.PropertyName == PdfView.PdfScaleBehaviourProperty.PropertyName)
            {
                var oControl = Control;
                if (oControl != null)
                {
                    if (Element.PdfScaleBehaviour == EPaperScaleBehaviour.FitToWidth)
                    {
                        m_oPdfiumViewer.FitToWidth(m_oPdfiumViewer.CurrentPage);
                    }
                    else if (Element.PdfScaleBehaviour == EPaperScaleBehaviour.FitToScreen)
                    {
                        try
                        {
                            // A NullPointerException from the viewer during the zoom reset is
                            // swallowed, so a property change cannot crash the renderer.
                            m_oPdfiumViewer.ResetZoomWithAnimation();
                        }
                        catch (Java.Lang.NullPointerException)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the Android context is still reachable. Any exception from the accessor
        /// counts as disposed (true), and a null accessor counts as usable (false).
        /// </summary>
        private bool ContextDisposed(System.Func<Context> oFunc)
        {
            try
            {
                oFunc?.Invoke();
                return false;
            } 
            catch
            {
                return true;
            }
        }

        private void InitPdfViewer()
        {
            CNewsTool.WriteLine("Init PdfViewer");
            if (ContextDisposed(() => this?.Context) || m_strUri == null)
            {
                return;
            }

            // Each call builds a new viewer and configurator. SetNativeControl below replaces the
            // previous viewer, and each listener captures this new instance.
            m_oPdfiumViewer = new PDFView(Context, null);
            m_oPdfiumViewer.MaxZoom = 10f;
            // m_strUri is used as a local file path.
            m_oConfigurator = m_oPdfiumViewer.FromFile(new Java.IO.File(m_strUri));

            // The accessibility helper is recreated with the viewer so that it describes the
            // viewer being shown.
            m_oExploreByTouchHelper = new PdfViewExploreByTouchHelper(this, m_oPdfiumViewer);
            ViewCompat.SetAccessibilityDelegate(m_oPdfiumViewer, m_oExploreByTouchHelper);

            // Configuration has to be complete before Load. Only page 0 is shown, double-tap zoom
            // is on, auto spacing is off, and the fit policy comes from the element's scale
            // behaviour.
            m_oConfigurator
                .Pages(0)
                .EnableDoubletap(true)
                .OnTap(new OnTapListener(m_oPdfView, m_oPdfiumViewer))
                .OnLongPress(new OnLongPressListener(m_oPdfView, m_oPdfiumViewer))
                .OnRender(new PdfViewRenderer.OnRenderListener(m_oPdfView, m_oPdfiumViewer))
                .OnPageScroll(new OnPageScrollListener(m_oPdfView, m_oPdfiumViewer))
                .DefaultPage(0)
                .PageFitPolicy(Element.PdfScaleBehaviour.ToFitPolicy())
                .AutoSpacing(false)
                .Load();

            // Setting the native control and requesting layout after Load puts the new viewer on
            // screen in place of the old one.
            SetNativeControl(m_oPdfiumViewer);
            RequestLayout();
        }

        /// <summary>
        /// Rebuilds only for messages whose page number matches this element's page; all other
        /// messages are ignored.
        /// </summary>
        private void OnPageUpdate(CEPaperPageUpdateMessage oMsg)
        {
            if (Element != null &&
                oMsg.PageNo == Element.PageNo)
            {
                InitPdfViewer();
            }
        }

        /// <summary>
        /// Recycles the viewer on every call. Only when disposing managed state does it detach the
        /// tap and long-press listeners, dispose the configurator and drop the element. An
        /// ObjectDisposedException is ignored so that base.Dispose still runs.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            CNewsTool.WriteLine($"Disposing PdfViewRenderer: {m_strUri}");
            try
            {
                m_oPdfiumViewer?.Recycle();
                if (bDisposing)
                {
                    m_oConfigurator?.OnTap(null).OnLongPress(null);
                    m_oConfigurator?.Dispose();
                    m_oPdfView = null;
                }
            }
            catch (System.ObjectDisposedException)
            {
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Returns the inverse as a new matrix so the caller's matrix stays unchanged; Invert
        /// writes into the copy itself.
        /// </summary>
        public static Matrix InvertMatrix(Matrix oMatrix)
        {
            var oInverted = new Matrix(oMatrix);
            oInverted.Invert(oInverted);
            return oInverted;
        }

        /// <summary>
        /// The accessibility helper gets the event first; if there is no helper or it does not
        /// handle the event, the base view does. Key events below follow the same order.
        /// </summary>
        protected override bool DispatchHoverEvent(MotionEvent oEvent)
        {
            return (m_oExploreByTouchHelper?.DispatchHoverEvent(oEvent) ?? false) ||
                base.DispatchHoverEvent(oEvent);
        }

        public override bool DispatchKeyEvent(KeyEvent oEvent)
        {
            return (m_oExploreByTouchHelper?.DispatchKeyEvent(oEvent) ?? false) ||
                base.DispatchKeyEvent(oEvent);
        }

        protected override void OnFocusChanged(
            bool bGainFocus,
            [GeneratedEnum] FocusSearchDirection eDirection,
            Rect oPreviouslyFocusedRect)
        {
            base.OnFocusChanged(bGainFocus, eDirection, oPreviouslyFocusedRect);
            // The helper is told about focus changes after the base view, with the direction enum
            // passed as its int value.
            m_oExploreByTouchHelper?.OnFocusChanged(bGainFocus, (int)eDirection, oPreviouslyFocusedRect);
        }
    }

    public static class PdfiumPdfViewExtensions
    {
        /// <summary>
        /// Maps the app's scale behaviour to the viewer's fit policy. FitToWidth gives Width, while
        /// FitToScreen and any other value give Both.
        /// </summary>
        public static FitPolicy ToFitPolicy(this EPaperScaleBehaviour eScaleBehaviour)
        {
            var eFitPolicy = FitPolicy.Both;

            switch (eScaleBehaviour)
            {
                case EPaperScaleBehaviour.FitToScreen:
                    eFitPolicy = FitPolicy.Both;
                    break;
                case EPaperScaleBehaviour.FitToWidth:
                    eFitPolicy = FitPolicy.Width;
                    break;
                default:
                    eFitPolicy = FitPolicy.Both;
                    break;
            }
            return eFitPolicy;
        }
    }
}
