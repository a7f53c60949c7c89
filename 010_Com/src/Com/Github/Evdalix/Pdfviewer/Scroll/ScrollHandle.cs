using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Github.Evdalix.Pdfviewer.Scroll;

// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']"
[global::Android.Runtime.Register ("com/github/evdalix/pdfviewer/scroll/ScrollHandle", "", "Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker")]
public partial interface IScrollHandle : IJavaObject, IJavaPeerable {
	// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='destroyLayout']"
	[global::Android.Runtime.Register ("destroyLayout", "()V", "GetDestroyLayoutHandler:Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker, PdfViewerMaui")]
	void DestroyLayout ();

	// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='hide']"
	[global::Android.Runtime.Register ("hide", "()V", "GetHideHandler:Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker, PdfViewerMaui")]
	void Hide ();

	// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='hideDelayed']"
	[global::Android.Runtime.Register ("hideDelayed", "()V", "GetHideDelayedHandler:Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker, PdfViewerMaui")]
	void HideDelayed ();

	// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='setPageNum']"
	[global::Android.Runtime.Register ("setPageNum", "(I)V", "GetSetPageNum_IHandler:Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker, PdfViewerMaui")]
	void SetPageNum (int p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='setScroll']"
	[global::Android.Runtime.Register ("setScroll", "(F)V", "GetSetScroll_FHandler:Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker, PdfViewerMaui")]
	void SetScroll (float p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='setupLayout']"
	[global::Android.Runtime.Register ("setupLayout", "(Lcom/github/evdalix/pdfviewer/PDFView;)V", "GetSetupLayout_Lcom_github_evdalix_pdfviewer_PDFView_Handler:Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker, PdfViewerMaui")]
	void SetupLayout (global::Com.Github.Evdalix.Pdfviewer.PDFView? p0);

	// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='show']"
	[global::Android.Runtime.Register ("show", "()V", "GetShowHandler:Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker, PdfViewerMaui")]
	void Show ();

	// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.scroll']/interface[@name='ScrollHandle']/method[@name='shown']"
	[global::Android.Runtime.Register ("shown", "()Z", "GetShownHandler:Com.Github.Evdalix.Pdfviewer.Scroll.IScrollHandleInvoker, PdfViewerMaui")]
	bool Shown ();
}
