/*
 * Code-behind for a MAUI page: it passes its view model and shared data to the base view, loads
 * its XAML, adds a margin on tablets, and reports no view mode and no view-mode button.
 */
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui;

namespace Syrovex.NewsApp.View;

public partial class CEditEPaperEditionView : CBaseView<CEditEPaperEditionViewModel>
{
	public CEditEPaperEditionView(CEditEPaperEditionViewModel oViewModel, IViewModelBaseData oViewModelData)
		: base(oViewModel, oViewModelData)
	{
		// Runs before the margin step so the tablet margin set below overrides any margin from the
		// XAML.
		InitializeComponent();

        // Only tablets get a uniform 20-unit margin; other idioms keep the XAML or default margin.
        if (Microsoft.Maui.Devices.DeviceInfo.Current.Idiom == Microsoft.Maui.Devices.DeviceIdiom.Tablet) Margin = new Thickness(20);

    }
    
	public override NewsAppViewMode? ViewMode => null;
	public override bool ShowViewModeButton => false;
}
