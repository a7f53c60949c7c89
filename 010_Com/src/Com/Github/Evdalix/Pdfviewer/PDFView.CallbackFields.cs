/*
 * PDFView is a partial class, so these static fields belong to every PDFView instance and to its
 * other parts. There is one field per bound Java method, each holding the delegate that carries
 * calls from Java into .NET. Each field name joins the Java method name, the .NET method name and
 * the method's JNI descriptor, so overloads never share a field.
 */
using System;

namespace Com.Github.Evdalix.Pdfviewer {

	// The callback delegates of the PDFView members bound in this folder, created on first use by their Get...Handler methods.
	public partial class PDFView {
		static Delegate? cb_doRenderDuringScale_DoRenderDuringScale_Z;
		static Delegate? cb_documentFitsView_DocumentFitsView_Z;
		static Delegate? cb_enableAnnotationRendering_EnableAnnotationRendering_Z_V;
		static Delegate? cb_enableAntialiasing_EnableAntialiasing_Z_V;
		static Delegate? cb_enableRenderDuringScale_EnableRenderDuringScale_Z_V;
		static Delegate? cb_fitToWidth_FitToWidth_I_V;
		static Delegate? cb_fromAsset_FromAsset_Ljava_lang_String__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		/// <summary>
		/// arrayB marks a byte[] parameter, and the trailing class name is the return type, here
		/// PDFView.Configurator.
		/// </summary>
		static Delegate? cb_fromBytes_FromBytes_arrayB_Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		static Delegate? cb_fromFile_FromFile_Ljava_io_File__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		static Delegate? cb_fromSource_FromSource_Lcom_github_evdalix_pdfviewer_source_DocumentSource__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		static Delegate? cb_fromStream_FromStream_Ljava_io_InputStream__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		static Delegate? cb_fromUri_FromUri_Landroid_net_Uri__Lcom_github_evdalix_pdfviewer_PDFView_Configurator_;
		static Delegate? cb_getLinks_GetLinks_I_Ljava_util_List_;
		static Delegate? cb_getMinZoom_GetMinZoom_F;
		static Delegate? cb_getPageAtPositionOffset_GetPageAtPositionOffset_F_I;
		static Delegate? cb_getPageCount_GetPageCount_I;
		static Delegate? cb_getPageFitPolicy_GetPageFitPolicy_Lcom_github_evdalix_pdfviewer_util_FitPolicy_;
		static Delegate? cb_getPageSize_GetPageSize_I_Lcom_shockwave_pdfium_util_SizeF_;
		static Delegate? cb_getPositionOffset_GetPositionOffset_F;
		static Delegate? cb_getSpacingPx_GetSpacingPx_I;
		static Delegate? cb_getTableOfContents_GetTableOfContents_Ljava_util_List_;
		static Delegate? cb_getZoom_GetZoom_F;
		static Delegate? cb_isPageSnap_IsPageSnap_Z;
		static Delegate? cb_isSwipeEnabled_IsSwipeEnabled_Z;
		/// <summary>
		/// This field covers jumpTo(int, boolean) and the next covers jumpTo(int), so the two
		/// overloads keep separate delegates.
		/// </summary>
		static Delegate? cb_jumpTo_JumpTo_IZ_V;
		static Delegate? cb_jumpTo_JumpTo_I_V;
		static Delegate? cb_loadPages_LoadPages_V;
		static Delegate? cb_moveRelativeTo_MoveRelativeTo_FF_V;
		/// <summary>
		/// FFZ_V is moveTo(float, float, boolean) returning void, distinct from the two-float
		/// overload on the next line.
		/// </summary>
		static Delegate? cb_moveTo_MoveTo_FFZ_V;
		static Delegate? cb_moveTo_MoveTo_FF_V;
		static Delegate? cb_onBitmapRendered_OnBitmapRendered_Lcom_github_evdalix_pdfviewer_model_PagePart__V;
		static Delegate? cb_setMidZoom_SetMidZoom_F_V;
		static Delegate? cb_setMinZoom_SetMinZoom_F_V;
		static Delegate? cb_setPageSnap_SetPageSnap_Z_V;
		static Delegate? cb_setPositionOffset_SetPositionOffset_F_V;
		static Delegate? cb_setSwipeEnabled_SetSwipeEnabled_Z_V;
	}
}
