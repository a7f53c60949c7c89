/*
 * Builds this page's visual tree at runtime from its XAML, then binds the named back button, share
 * icon, tab list and activity indicator to their fields.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.ServiceModel.Syndication;
using System.Xml.Linq;
using CodeHollow.FeedReader;
using Lottie.Forms;
using NewsApp.General1;
using Plugin.Connectivity;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp
{
	public partial class ClassicMode : ContentPage
	{
		private void __InitComponentRuntime()
		{
			Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ClassicMode));
			// These lookups must come after the load, because the names exist in the page's name
			// scope only once the XAML has been parsed.
			BackButton = this.FindByName<ImageButton>("BackButton");
			ShareIcon = this.FindByName<ImageButton>("ShareIcon");
			CustomTabsView = this.FindByName<CollectionView>("CustomTabsView");
			pbar1 = this.FindByName<ActivityIndicator>("pbar1");
		}
	}
}
