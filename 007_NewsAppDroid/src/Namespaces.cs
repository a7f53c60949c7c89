// Namespaces that the head's files name in a using directive and that hold no types of their own
// (an assembly only carries the namespaces of its types, so the shared ones are declared here too).
namespace NewsApp.Droid.Controls { }
namespace NewsApp.Droid.Extensions { }
namespace NewsApp.Droid.PullToRefresh { }
namespace NewsApp.Droid.Views.Tiles { }
namespace NewsApp.Models { }
namespace NewsApp.Models.Requests { }
namespace NewsApp.ViewModels.Start { }
namespace Xamarin.Forms.Platform.Android.AppCompat { }
