using System.Collections.Generic;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.View
{
    /// <summary>
    /// A view model whose view shows one live tile per module.
    /// </summary>
    public interface ILiveTileViewModel
    {
        List<CLiveNewsModule> Modules { get; }
    }

    /// <summary>
    /// A view that lays out one live tile per module of its view model; subclasses make the tile
    /// controls and own the layout. The tiles are rebuilt whenever the modules change.
    /// </summary>
    public abstract class CLiveTileBaseView<TViewModel> : CBaseView<TViewModel> where TViewModel : MVVM.IViewModel
    {
        protected CLiveTileBaseView(TViewModel oViewModel, ViewModel.IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
        {
            if (BindingContext is System.ComponentModel.INotifyPropertyChanged oNotifier)
            {
                oNotifier.PropertyChanged += (oSender, oArgs) =>
                {
                    if (oArgs.PropertyName == nameof(ILiveTileViewModel.Modules))
                        Dispatcher.Dispatch(CreateLiveTiles);
                };
            }
        }

        protected abstract CLiveTileBaseControl GetLiveTileControl(CLiveNewsModule oModule);

        protected abstract void ClearLayout();

        protected abstract void AddToLayout(CLiveTileBaseControl oControl);

        public override void OnAppearing()
        {
            base.OnAppearing();
            CreateLiveTiles();
        }

        /// <summary>
        /// Height of a tile in the layout, which stacks the tiles one below the other at full width.
        /// </summary>
        protected const double c_dblTileHeight = 120;

        protected void CreateLiveTiles()
        {
            ClearLayout();
            int nIndex = 0;
            foreach (CLiveNewsModule oModule in (BindingContext as ILiveTileViewModel)?.Modules ?? new List<CLiveNewsModule>())
            {
                CLiveTileBaseControl oControl = GetLiveTileControl(oModule);
                AbsoluteLayout.SetLayoutFlags(oControl, Microsoft.Maui.Layouts.AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(oControl, new Rect(0, nIndex++ * c_dblTileHeight, 1, c_dblTileHeight));
                AddToLayout(oControl);
            }
        }
    }
}
