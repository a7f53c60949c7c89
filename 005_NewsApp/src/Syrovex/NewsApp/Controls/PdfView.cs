/*
 * Holds the settings and commands that a platform renderer reads for one PDF page, and passes on
 * two changes to it: the renderer registers one callback for a new Uri and one for a new
 * PdfHeight. A change made before a callback is registered is not replayed later. The renderer's
 * subscriber id is first stored in m_nSubscriberId and then recorded through AddSubscriberId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// One e-paper PDF page. The platform renderer draws the file at Uri, reports taps, rendering
	/// and scrolling through the commands, and reloads when Uri or PdfHeight change.
	/// </summary>
	public class PdfView : Microsoft.Maui.Controls.View
	{
		/// <summary>
		/// A change hands the new address to the reload callback, with null passed on as an empty
		/// string.
		/// </summary>
		public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(string), typeof(PdfView), string.Empty, propertyChanged: OnUriChanged);
		/// <summary>
		/// A change hands the new height to the height callback; the default 0 raises no call.
		/// </summary>
		public static readonly BindableProperty PdfHeightProperty = BindableProperty.Create(nameof(PdfHeight), typeof(int), typeof(PdfView), 0, propertyChanged: OnPdfHeightChanged);
		/// <summary>
		/// TwoWay, so a value set on this element is written back to the binding source.
		/// </summary>
		public static readonly BindableProperty AspectRatioProperty = BindableProperty.Create(nameof(AspectRatio), typeof(double), typeof(PdfView), 0d, BindingMode.TwoWay);
		public static readonly BindableProperty PageNoProperty = BindableProperty.Create(nameof(PageNo), typeof(int), typeof(PdfView), 0);
		/// <summary>
		/// TwoWay like AspectRatio, so the number written here reaches the binding source.
		/// </summary>
		public static readonly BindableProperty LastPageNoProperty = BindableProperty.Create(nameof(LastPageNo), typeof(int), typeof(PdfView), 0, BindingMode.TwoWay);
		public static readonly BindableProperty OverlayProperty = BindableProperty.Create(nameof(Overlay), typeof(object), typeof(PdfView), null);
		public static readonly BindableProperty IsOverlayVisibleProperty = BindableProperty.Create(nameof(IsOverlayVisible), typeof(bool), typeof(PdfView), false);
		public static readonly BindableProperty ShortTappedProperty = BindableProperty.Create(nameof(ShortTapped), typeof(ICommand), typeof(PdfView), null);
		public static readonly BindableProperty LongTappedProperty = BindableProperty.Create(nameof(LongTapped), typeof(ICommand), typeof(PdfView), null);
		public static readonly BindableProperty MoveToProperty = BindableProperty.Create(nameof(MoveTo), typeof(ICommand), typeof(PdfView), null);
		public static readonly BindableProperty OnRenderedProperty = BindableProperty.Create(nameof(OnRendered), typeof(ICommand), typeof(PdfView), null);
		public static readonly BindableProperty PdfPageAccessibleContentProperty = BindableProperty.Create(nameof(PdfPageAccessibleContent), typeof(string), typeof(PdfView), string.Empty);
		/// <summary>
		/// The default is the enum member whose value is 0.
		/// </summary>
		public static readonly BindableProperty PdfScaleBehaviourProperty = BindableProperty.Create(nameof(PdfScaleBehaviour), typeof(EPaperScaleBehaviour), typeof(PdfView), default(EPaperScaleBehaviour));

		/// <summary>
		/// Message subscriber id of the renderer bound to this element.
		/// </summary>
		public int m_nSubscriberId = Values.InvalidId;
		/// <summary>
		/// Holds the recorded ids in the order they were added, each id once.
		/// </summary>
		private readonly List<int> m_oSubscriberIds = new List<int>();
		/// <summary>
		/// Holds one callback only; a later registration replaces the earlier one, and while it is
		/// null height changes are dropped.
		/// </summary>
		private Action<int> m_dOnHeightChanged;
		/// <summary>
		/// Holds one callback only, like the height callback; while it is null new addresses are
		/// dropped.
		/// </summary>
		private Action<string> m_dOnReload;

		public string Uri { get => (string)GetValue(UriProperty); set => SetValue(UriProperty, value); }
		public int PdfHeight { get => (int)GetValue(PdfHeightProperty); set => SetValue(PdfHeightProperty, value); }
		public double AspectRatio { get => (double)GetValue(AspectRatioProperty); set => SetValue(AspectRatioProperty, value); }
		public int PageNo { get => (int)GetValue(PageNoProperty); set => SetValue(PageNoProperty, value); }
		public int LastPageNo { get => (int)GetValue(LastPageNoProperty); set => SetValue(LastPageNoProperty, value); }
		public object Overlay { get => GetValue(OverlayProperty); set => SetValue(OverlayProperty, value); }
		public bool IsOverlayVisible { get => (bool)GetValue(IsOverlayVisibleProperty); set => SetValue(IsOverlayVisibleProperty, value); }
		public ICommand ShortTapped { get => (ICommand)GetValue(ShortTappedProperty); set => SetValue(ShortTappedProperty, value); }
		public ICommand LongTapped { get => (ICommand)GetValue(LongTappedProperty); set => SetValue(LongTappedProperty, value); }
		public ICommand MoveTo { get => (ICommand)GetValue(MoveToProperty); set => SetValue(MoveToProperty, value); }
		public ICommand OnRendered { get => (ICommand)GetValue(OnRenderedProperty); set => SetValue(OnRenderedProperty, value); }
		public string PdfPageAccessibleContent { get => (string)GetValue(PdfPageAccessibleContentProperty); set => SetValue(PdfPageAccessibleContentProperty, value); }
		public EPaperScaleBehaviour PdfScaleBehaviour { get => (EPaperScaleBehaviour)GetValue(PdfScaleBehaviourProperty); set => SetValue(PdfScaleBehaviourProperty, value); }

		/// <summary>
		/// Passing null removes the callback.
		/// </summary>
		public void RegisterOnHeightChanged(Action<int> dCallback) => m_dOnHeightChanged = dCallback;

		public void RegisterOnReload(Action<string> dCallback) => m_dOnReload = dCallback;

		/// <summary>
		/// Keeps the renderer's subscriber id, so that its subscriptions end with this element.
		/// </summary>
		public void AddSubscriberId()
		{
			// Ignores the invalid id and ids already present, e.g. recording 3, 3 and 5 leaves [3,
			// 5].
			if (m_nSubscriberId != Values.InvalidId && !m_oSubscriberIds.Contains(m_nSubscriberId))
				m_oSubscriberIds.Add(m_nSubscriberId);
		}

		/// <summary>
		/// Exposes the list itself through a read-only interface, not a copy, so later additions
		/// show up here.
		/// </summary>
		public IReadOnlyList<int> SubscriberIds => m_oSubscriberIds;

		/// <summary>
		/// The cast holds because this callback is registered only for PdfView's Uri property.
		/// </summary>
		private static void OnUriChanged(BindableObject oBindable, object oOldValue, object oNewValue)
		{
			((PdfView)oBindable).m_dOnReload?.Invoke(oNewValue as string ?? string.Empty);
		}

		/// <summary>
		/// Unboxes the new value as an int, the type this property was declared with.
		/// </summary>
		private static void OnPdfHeightChanged(BindableObject oBindable, object oOldValue, object oNewValue)
		{
			((PdfView)oBindable).m_dOnHeightChanged?.Invoke((int)oNewValue);
		}
	}
}
