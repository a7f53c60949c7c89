/*
 * Debug page tied to its view model that tracks orientation, setting the view model's landscape
 * flag each time layout allocates the page a positive size.
 */
using System.Runtime.CompilerServices;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui.Controls.Xaml;

namespace Syrovex.NewsApp.View
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CDebugView : CBaseView<CDebugViewModel>
	{
		public CDebugView(CDebugViewModel oViewModel, IViewModelBaseData oViewModelData) : base(oViewModel, oViewModelData)
		{
			Init();
		}
		private void Init()
		{
			InitializeComponent();
		}
		public override NewsAppViewMode? ViewMode => null;
		protected override void OnSizeAllocated(double dblWidth, double dblHeight)
		{
			base.OnSizeAllocated(dblWidth, dblHeight);
			// Zero or negative sizes skip the update, so the flag keeps its previous value.
			if (dblWidth > 0 && dblHeight > 0)
			{
				// Strictly wider means landscape; a square size such as 400 by 400 sets false.
				if (dblWidth > dblHeight)
				{
					ViewModel.IsLandscape = true;
				}
				else
				{
					ViewModel.IsLandscape = false;
				}
			}
		}
	}
}
