using System;
using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.Controls
{
	/// <summary>
	/// The web view of the live-news portal. Its renderer loads Uri, reports page loads, and
	/// registers the reset, refresh and back actions that the view calls.
	/// </summary>
	public class PortalWebView : Microsoft.Maui.Controls.View
	{
		public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(string), typeof(PortalWebView), string.Empty);

		public string Uri
		{
			get => (string)GetValue(UriProperty);
			set => SetValue(UriProperty, value);
		}

		public event EventHandler<string> LoadStarted;
		public event EventHandler<string> LoadFinished;
		public event EventHandler NavigationStarted;

		/// <summary>
		/// Set by the renderer: runs a script in the page.
		/// </summary>
		public EventHandler<string> JavaScriptLoadRequested { get; set; }

		private Action m_dReset;
		private Action m_dRefresh;
		private Action m_dSyncCookiesAndRefresh;
		private Func<bool> m_dCanGoBack;
		private Action m_dGoBack;

		public void RegisterResetAction(Action dAction) => m_dReset = dAction;
		public void RegisterRefreshAction(Action dAction) => m_dRefresh = dAction;
		public void RegisterSyncCookiesAndRefreshAction(Action dAction) => m_dSyncCookiesAndRefresh = dAction;
		public void RegisterCanGoBackFunc(Func<bool> dFunc) => m_dCanGoBack = dFunc;
		public void RegisterGoBackAction(Action dAction) => m_dGoBack = dAction;

		public void Reset() => m_dReset?.Invoke();
		public void Refresh() => m_dRefresh?.Invoke();
		public void SyncCookiesAndRefresh() => m_dSyncCookiesAndRefresh?.Invoke();
		public bool CanGoBack() => m_dCanGoBack?.Invoke() ?? false;
		public void GoBack() => m_dGoBack?.Invoke();

		public void InjectJavaScript(string strScript) => JavaScriptLoadRequested?.Invoke(this, strScript);

		public void OnLoadStarted(string strUrl) => LoadStarted?.Invoke(this, strUrl);
		public void OnLoadFinished(string strUrl) => LoadFinished?.Invoke(this, strUrl);
		public void OnNavigationStarted() => NavigationStarted?.Invoke(this, EventArgs.Empty);

		/// <summary>
		/// Drops the renderer's hooks when it lets go of this element.
		/// </summary>
		public void Cleanup()
		{
			JavaScriptLoadRequested = null;
			m_dReset = m_dRefresh = m_dSyncCookiesAndRefresh = m_dGoBack = null;
			m_dCanGoBack = null;
		}
	}
}
