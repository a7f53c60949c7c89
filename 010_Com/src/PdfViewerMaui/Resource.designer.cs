#pragma warning disable 1591

namespace PdfViewerMaui {
	
	public class Resource : _Microsoft.Android.Resource.Designer.Resource {
		public Resource()
		{
		}
	}
}
