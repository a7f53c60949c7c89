// Stand-in for the resource designer base class that the .NET for Android build generates per project (no Android build here).
namespace _Microsoft.Android.Resource.Designer {
	public partial class Resource {
	}
}
