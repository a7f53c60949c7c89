using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// The e-paper page reader. Its layout is the hand-written InitializeComponent; these are the
/// fields and item-template loaders that the page's XAML would have declared. Android pages use
/// the template with a separate multimedia overlay (bc), iOS the one whose PDF view draws the
/// overlay itself (LoadPdfPageTemplate).
/// </summary>
public partial class CEPaperPageView : CBaseView<CEPaperPageViewModel>
{
	private CEPaperPageView This;
	private Grid m_ctrlRoot;
	private Microsoft.Maui.Controls.CarouselView m_ctrlCarousel_Android;
	private PageThumbListView m_ctrlPageThumbListView;

	public CEPaperPageView(CEPaperPageViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
	{
		InitializeComponent();
	}

	public override NewsAppViewMode? ViewMode => null;

	public override bool ShowViewModeButton => false;

	private sealed partial class bc
	{
		internal object[] parentValues;
	}

	private sealed class CarouselItemTemplate_Android
	{
		internal CEPaperPageView root;
		internal object[] parentValues;

		internal object LoadDataTemplate() => new bc { parentValues = parentValues }.LoadDataTemplate();
	}

	private sealed class CarouselItemTemplate_iOS
	{
		internal CEPaperPageView root;
		internal object[] parentValues;

		internal object LoadDataTemplate() => root.LoadPdfPageTemplate();
	}
}
