#pragma warning disable 1591

namespace Syrovex.NewsApp.Droid {
	
	
	/// <summary>
	/// Class containing all references to resources packaged inside the application.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
