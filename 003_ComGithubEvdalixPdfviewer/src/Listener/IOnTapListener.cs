using Android.Runtime;
using Android.Views;

namespace Com.Github.Evdalix.Pdfviewer.Listener
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/interface[@name='OnTapListener']"
	[Register ("com/github/evdalix/pdfviewer/listener/OnTapListener", "", "Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerInvoker")]
	public interface IOnTapListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.github.evdalix.pdfviewer.listener']/interface[@name='OnTapListener']/method[@name='onTap' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("onTap", "(Landroid/view/MotionEvent;)Z", "GetOnTap_Landroid_view_MotionEvent_Handler:Com.Github.Evdalix.Pdfviewer.Listener.IOnTapListenerInvoker, AndroidPdfViewerBinding")]
		bool OnTap (MotionEvent p0);

	}
}
