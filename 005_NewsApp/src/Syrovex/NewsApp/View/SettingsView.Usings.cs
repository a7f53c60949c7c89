using Syrovex.NewsApp.View.Api;
using Syrovex.NewsApp.View.Event;
using Syrovex.NewsApp.View.Layout;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using NewsApp.BaseClass;

namespace Syrovex.NewsApp.View;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CSettingsView : CBaseView<CSettingsViewModel>
{
}
