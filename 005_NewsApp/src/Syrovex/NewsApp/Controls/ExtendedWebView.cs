using System;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// A web view that shows a local HTML file and hands on what the page sends through
	/// window.jsBridge.invokeAction.
	/// </summary>
	public class ExtendedWebView : Microsoft.Maui.Controls.View
	{
		public static readonly BindableProperty HtmlFilePathProperty = BindableProperty.Create(nameof(HtmlFilePath), typeof(string), typeof(ExtendedWebView), string.Empty);

		public string HtmlFilePath
		{
			get => (string)GetValue(HtmlFilePathProperty);
			set => SetValue(HtmlFilePathProperty, value);
		}

		private Action<string> m_dAction;

		public void RegisterAction(Action<string> dCallback) => m_dAction = dCallback;

		private Action m_dReload;
		private Action m_dRefresh;

		/// <summary>
		/// The platform view loads the file again (Reload) or clears its cache first (Refresh).
		/// </summary>
		public void RegisterOnReload(Action dCallback) => m_dReload = dCallback;
		public void RegisterOnRefresh(Action dCallback) => m_dRefresh = dCallback;
		public void Reload() => m_dReload?.Invoke();
		public void Refresh() => m_dRefresh?.Invoke();

		public void Cleanup() => m_dAction = null;

		public void InvokeAction(string strData)
		{
			m_dAction?.Invoke(strData);
		}
	}
}
