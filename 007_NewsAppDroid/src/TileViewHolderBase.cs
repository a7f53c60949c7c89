/*
 * Base for holders that build and own one tile's native view. InitializeComponents creates the
 * layout from the fixed tile size and subclasses add their child views, while assigning ViewModel
 * triggers the subclass's image load and refresh. The layout's Tag points back to its holder so
 * the shared touch handler can dispatch a finished tap to the holder's current view model.
 */
using System;
using System.Collections.Generic;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using NewsApp.Resources;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;

namespace NewsApp.Droid
{
	internal abstract class TileViewHolderBase : Object
	{
		protected TileViewHolderBase(int tileWidth, int tileHeigh)
		{
			TileWidth = tileWidth;
			TileHeight = tileHeigh;
		}

		public int TileHeight { get; set; }

		public int TileWidth { get; set; }

		TileViewModel _vm;

		public TileViewModel ViewModel 
		{
			get	{ return _vm; } 
			set
			{
				_vm = value;
				// callCount is static and shared by all holders. The post-increment compares the
				// old value, so a forced collection runs on every 21st assignment across them:
				// counts 0 to 20 pass, then the 21st set collects and resets.
				if(callCount++ == 20)
				{
					callCount = 0;
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
				if (_vm != null)
				{
					LoadImage();
					OnViewModelChanged(value);
				}
			}
		}
		static int callCount;

		public RelativeLayout Layout { get; set; }
		public View Background { get; set; }

		public virtual void InitializeComponents(Android.Content.Context context)
		{
			Layout = new RelativeLayout(context);
			Layout.SetBackgroundColor(ApplicationColors.Color02.ToAndroid());
			Layout.LayoutParameters = new AbsListView.LayoutParams(TileWidth, TileHeight);

			Background = new View(context);
			Layout.AddView(Background);

			var components = GetTileViews(context);
			foreach (View component in components)
				Layout.AddView(component);

			Layout.Tag = this;
			Layout.Touch += (s, e) =>
				{
					var parent = s as RelativeLayout;
					var vh = parent.Tag as TileViewHolderBase;
					if (vh != null && e.Event.Action == MotionEventActions.Up)
					{
						vh.OnTouch(e);
					}
				};
		}

		protected virtual void OnTouch(View.TouchEventArgs e)
		{
			_vm.SelectCommand.Execute(null);
		}

		protected abstract void OnViewModelChanged(TileViewModel tile);
		protected abstract IEnumerable<View> GetTileViews(Android.Content.Context context);
		protected abstract void LoadImage();

	}
}
