/*
 * Shows the bound pages as a horizontal strip of CPageThumbControl items and keeps Position in
 * step with it in both directions. PageThumbList goes straight into the inner CollectionView's
 * ItemsSource. A tap on a thumbnail turns the tapped item back into its index and writes Position.
 * A change of Position then scrolls that thumbnail to the centre.
 */
using System.Collections;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// The bar of page thumbnails under the e-paper pages. Position is the shown page; tapping a
	/// thumbnail moves it there. Items bind Id, Name, PageNo and ThumbPath (a CPage).
	/// </summary>
	public class PageThumbListView : ContentView
	{
		/// <summary>
		/// The callback fires only on a real change, so the default null never reaches the list;
		/// assigning a new collection replaces the items wholesale.
		/// </summary>
		public static readonly BindableProperty PageThumbListProperty = BindableProperty.Create(nameof(PageThumbList), typeof(IEnumerable), typeof(PageThumbListView), null, propertyChanged: (b, o, n) => ((PageThumbListView)b).m_ctrlList.ItemsSource = (IEnumerable)n);
		public static readonly BindableProperty PageWidthProperty = BindableProperty.Create(nameof(PageWidth), typeof(double), typeof(PageThumbListView), 60d);
		/// <summary>
		/// TwoWay so that a tap selection flows back to the binding source; setting the current
		/// value again raises no change and so causes no scroll.
		/// </summary>
		public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(PageThumbListView), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((PageThumbListView)b).ScrollToCurrent());

		private readonly CollectionView m_ctrlList;

		public IEnumerable PageThumbList { get => (IEnumerable)GetValue(PageThumbListProperty); set => SetValue(PageThumbListProperty, value); }
		public double PageWidth { get => (double)GetValue(PageWidthProperty); set => SetValue(PageWidthProperty, value); }
		public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }

		public PageThumbListView()
		{
			m_ctrlList = new CollectionView
			{
				ItemsLayout = new LinearItemsLayout(ItemsLayoutOrientation.Horizontal) { ItemSpacing = 5 },
				ItemTemplate = new DataTemplate(CreateThumb)
			};
			Content = m_ctrlList;
		}

		private object CreateThumb()
		{
			var oThumb = new CPageThumbControl();
			oThumb.SetBinding(CPageThumbControl.ThumbIdProperty, "Id");
			oThumb.SetBinding(CPageThumbControl.NameProperty, "Name");
			oThumb.SetBinding(CPageThumbControl.PageNoProperty, "PageNo");
			oThumb.SetBinding(CPageThumbControl.ImagePathProperty, "ThumbPath");
			// Every thumbnail's width follows this view's PageWidth, so one change resizes them
			// all.
			oThumb.SetBinding(WidthRequestProperty, new Binding(nameof(PageWidth), source: this));
			// The tapped item is read from BindingContext at tap time, so a recycled thumbnail
			// reports the item it currently shows; the id argument is ignored.
			oThumb.ThumbnailClicked += (oSender, nId) => SelectItem(oThumb.BindingContext);
			return oThumb;
		}

		/// <summary>
		/// A linear search by Equals, e.g. taps on C in [A, B, C] set Position to 2; with
		/// duplicates the first match wins, and an item not found leaves Position unchanged.
		/// </summary>
		private void SelectItem(object oItem)
		{
			int nIndex = 0;
			foreach (object oEntry in PageThumbList ?? new object[0])
			{
				if (Equals(oEntry, oItem))
				{
					Position = nIndex;
					return;
				}
				nIndex++;
			}
		}

		private void ScrollToCurrent()
		{
			// Before the view has a platform handler the scroll is skipped, and so is a negative
			// Position.
			if (PageThumbList != null && Position >= 0 && Handler != null)
				m_ctrlList.ScrollTo(Position, position: ScrollToPosition.Center, animate: false);
		}
	}
}
