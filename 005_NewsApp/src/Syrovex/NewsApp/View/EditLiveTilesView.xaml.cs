/*
 * Builds the edit-mode live tile controls for a view model and arranges them in the page layout by
 * overriding the base view's tile-creation and layout hooks. Each tile is bound to the view
 * model's module list and its selected module.
 */
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

public partial class CEditLiveTilesView : CLiveTileBaseView<CEditLiveTilesViewModel>
{
    #region Properties

    private System.Threading.Semaphore m_oSyncCreateLiveTiles = new System.Threading.Semaphore(1, 1);

    #endregion
    #region Methods

    public CEditLiveTilesView(CEditLiveTilesViewModel oViewModel, IViewModelBaseData oViewModelData)
        : base(oViewModel, oViewModelData)
    {
        this.InitializeComponent();
    }

    public override void SubscribeToMessages()
    {
        base.SubscribeToMessages();
    }

    /// <summary>
    /// Hook to create a particular kind of live tile control.
    /// </summary>
    protected override CLiveTileBaseControl GetLiveTileControl(CLiveNewsModule oModule)
    {
        CEditLiveTileControl oControl = new(oModule);
        // With no source given, the binding path is resolved against the control's BindingContext.
        oControl.SetBinding(CEditLiveTileControl.ModuleInfoListProperty, nameof(CEditLiveTilesViewModel.ModuleInfoList));
        // TwoWay, so a selection made in the tile is written back to the view model's
        // SelectedModuleInfo.
        oControl.SetBinding(CEditLiveTileControl.SelectedModuleInfoProperty, nameof(CEditLiveTilesViewModel.SelectedModuleInfo), BindingMode.TwoWay);
        oControl.BackgroundColor = Microsoft.Maui.Graphics.Colors.DarkGray;
        return oControl;
    }

    protected override void ClearLayout()
    {
        m_ctrlLayout.Clear();
    }

    protected override void AddToLayout(CLiveTileBaseControl oControl)
    {
        // Inserting at index 0 puts each new tile before earlier ones: adding A, then B, shows B,
        // A.
        m_ctrlLayout.Insert(0, oControl);
    }

    public override NewsAppViewMode? ViewMode
    {
        get
        {
            // This view reports no view mode.
            return null;
        }
    }

    public override Boolean ShowViewModeButton
    {
        get
        {
            return false;
        }
    }

    #endregion
}
