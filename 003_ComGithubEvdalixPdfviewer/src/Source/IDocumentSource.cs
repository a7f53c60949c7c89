using System;
using Android.Runtime;
using Com.Shockwave.Pdfium;

namespace Com.Github.Evdalix.Pdfviewer.Source
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/interface[@name='DocumentSource']"
	[Register ("com/github/evdalix/pdfviewer/source/DocumentSource", "", "Com.Github.Evdalix.Pdfviewer.Source.IDocumentSourceInvoker")]
	public interface IDocumentSource : IJavaObject, global::Java.Interop.IJavaPeerable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.source']/interface[@name='DocumentSource']/method[@name='createDocument' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.shockwave.pdfium.PdfiumCore'] and parameter[3][@type='java.lang.String']]"
		[Register ("createDocument", "(Landroid/content/Context;Lcom/shockwave/pdfium/PdfiumCore;Ljava/lang/String;)Lcom/shockwave/pdfium/PdfDocument;", "GetCreateDocument_Landroid_content_Context_Lcom_shockwave_pdfium_PdfiumCore_Ljava_lang_String_Handler:Com.Github.Evdalix.Pdfviewer.Source.IDocumentSourceInvoker, AndroidPdfViewerBinding")]
		Com.Shockwave.Pdfium.PdfDocument CreateDocument (global::Android.Content.Context p0, global::Com.Shockwave.Pdfium.PdfiumCore p1, string p2);

	}
}
