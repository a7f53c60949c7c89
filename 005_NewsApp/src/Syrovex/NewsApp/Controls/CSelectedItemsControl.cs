/*
 * Shows each item of ItemSource as a chip in a wrapping FlexLayout. When the source raises
 * collection-change events, the control subscribes to them, drops the subscription on the previous
 * source, and rebuilds all chips on every change. A plain enumerable is read only when it is
 * assigned.
 */
using System.Collections;
using System.Collections.Specialized;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// Shows the chosen items (path DisplayName) as a wrapping row of chips; follows changes of an
	/// observable source.
	/// </summary>
	public class CSelectedItemsControl : ContentView
	{
		public static readonly BindableProperty ItemSourceProperty = BindableProperty.Create(nameof(ItemSource), typeof(IEnumerable), typeof(CSelectedItemsControl), null, propertyChanged: OnItemSourceChanged);

		private readonly FlexLayout m_ctrlItems = new FlexLayout { Wrap = Microsoft.Maui.Layouts.FlexWrap.Wrap, Padding = new Thickness(10) };

		public IEnumerable ItemSource { get => (IEnumerable)GetValue(ItemSourceProperty); set => SetValue(ItemSourceProperty, value); }

		public CSelectedItemsControl()
		{
			Content = m_ctrlItems;
		}

		private static void OnItemSourceChanged(BindableObject oBindable, object oOldValue, object oNewValue)
		{
			var oCtrl = (CSelectedItemsControl)oBindable;
			// Unsubscribing the old source stops a replaced collection from rebuilding this
			// control and from keeping it referenced through the handler.
			if (oOldValue is INotifyCollectionChanged oOld)
				oOld.CollectionChanged -= oCtrl.OnCollectionChanged;
			if (oNewValue is INotifyCollectionChanged oNew)
				oNew.CollectionChanged += oCtrl.OnCollectionChanged;
			oCtrl.Rebuild();
		}

		/// <summary>
		/// Any change, even a single add, clears and recreates every chip.
		/// </summary>
		private void OnCollectionChanged(object oSender, NotifyCollectionChangedEventArgs oArgs) => Rebuild();

		private void Rebuild()
		{
			m_ctrlItems.Clear();
			if (ItemSource == null)
				return;
			foreach (object oItem in ItemSource)
			{
				var oLabel = new Label { BindingContext = oItem, Margin = new Thickness(5), Padding = new Thickness(8, 4), BackgroundColor = Microsoft.Maui.Graphics.Colors.WhiteSmoke };
				// The path is resolved against each item, so items need a DisplayName property;
				// otherwise the chip shows no text.
				oLabel.SetBinding(Label.TextProperty, "DisplayName");
				m_ctrlItems.Add(oLabel);
			}
		}
	}
}
