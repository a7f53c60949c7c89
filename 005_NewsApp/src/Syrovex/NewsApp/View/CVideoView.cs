using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

/// <summary>
/// The video screen: the player over the further videos; their cards come from LoadDataTemplate.
/// </summary>
public partial class CVideoView : CBaseView<CVideoViewModel>
{
    public CVideoView(CVideoViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
    {
        InitializeComponent();
        m_ctrlCollectionView.ItemTemplate = new DataTemplate(LoadDataTemplate);
        m_ctrlCollectionView.Header = Resources["CollectionViewHeaderPortrait"];
    }

    public override NewsAppViewMode? ViewMode => null;

    public override bool ShowViewModeButton => false;

    /// <summary>
    /// A tapped video plays at the top: the list scrolls back to its start.
    /// </summary>
    private void Video_Tapped(object oSender, TappedEventArgs oArgs)
    {
        if (m_ctrlCollectionView.Handler != null && ViewModel.MoreVideos.Count > 0)
            m_ctrlCollectionView.ScrollTo(0, position: ScrollToPosition.Start, animate: true);
    }

    /// <summary>
    /// In landscape the description moves to the right column and the header keeps only the
    /// further-videos caption.
    /// </summary>
    protected override void OnSizeAllocated(double dblWidth, double dblHeight)
    {
        base.OnSizeAllocated(dblWidth, dblHeight);
        if (dblWidth <= 0 || dblHeight <= 0)
            return;
        bool bLandscape = dblWidth > dblHeight;
        m_ctrlVideoDescriptionLandscape.IsVisible = bLandscape;
        Grid.SetColumnSpan(m_ctrlVideoView, bLandscape ? 1 : 2);
        Grid.SetColumnSpan(m_ctrlCollectionView, bLandscape ? 1 : 2);
        m_ctrlCollectionView.Header = Resources[bLandscape ? "CollectionViewHeaderLandscape" : "CollectionViewHeaderPortrait"];
    }
}
