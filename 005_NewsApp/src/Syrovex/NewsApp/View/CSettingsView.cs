using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// The settings screen; its layout is built in code (BuildSettingsLayout).
/// </summary>
public partial class CSettingsView : CBaseView<CSettingsViewModel>
{
    public CSettingsView(CSettingsViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        Content = BuildSettingsLayout();
    }

    public override NewsAppViewMode? ViewMode => NewsAppViewMode.Settings;

    public override bool ShowViewModeButton => false;
}
