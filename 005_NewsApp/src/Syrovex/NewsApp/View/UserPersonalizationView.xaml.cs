/*
 * View for the personalization view model that loads its compiled XAML, sets a 20-unit margin on
 * tablets, and tells the base view it has no view mode, always has personalized data and hides the
 * view mode button.
 */
#nullable enable

using Microsoft.Maui;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.ViewModel;
using Syrovex.NewsApp.Util;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Devices;
using System.Diagnostics.CodeAnalysis;

namespace Syrovex.NewsApp.View
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class CUserPersonalizationView : CBaseView<CUserPersonalizationViewModel>
  {
    public CUserPersonalizationView(CUserPersonalizationViewModel oViewModel, IViewModelBaseData oViewModelData)
        : base(oViewModel, oViewModelData)
    {
      InitializeComponent();
      // Other device idioms keep whatever margin InitializeComponent left in place.
      if (DeviceInfo.Current.Idiom == DeviceIdiom.Tablet)
      {
        Margin = new Thickness(20.0);
      }
    }

    public override NewsAppViewMode? ViewMode => null;

    public override bool HasPersonalizedData => true;

    public override bool ShowViewModeButton => false;
  }
}
