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
		public static readonly BindableProperty LoginCommandProperty = BindableProperty.Create(nameof(LoginCommand), typeof(System.Windows.Input.ICommand), typeof(PortalWebView), null);
		public static readonly BindableProperty LogoutCommandProperty = BindableProperty.Create(nameof(LogoutCommand), typeof(System.Windows.Input.ICommand), typeof(PortalWebView), null);

		/// <summary>
		/// Run by the renderer with the SSO cookies (access_token, expires_in, refresh_token,
		/// session_guid) when the login page hands back to the app.
		/// </summary>
		public System.Windows.Input.ICommand LoginCommand
		{
			get => (System.Windows.Input.ICommand)GetValue(LoginCommandProperty);
			set => SetValue(LoginCommandProperty, value);
		}

		/// <summary>
		/// Run by the renderer when the portal's logout page was loaded.
		/// </summary>
		public System.Windows.Input.ICommand LogoutCommand
		{
			get => (System.Windows.Input.ICommand)GetValue(LogoutCommandProperty);
			set => SetValue(LogoutCommandProperty, value);
		}

		public string Uri
		{
			get => (string)GetValue(UriProperty);
			set => SetValue(UriProperty, value);
		}

		public event EventHandler<string> LoadStarted;
		public event EventHandler<string> LoadFinished;
		public event EventHandler NavigationStarted;
		public event EventHandler LoginStarted;
		/// <summary>
		/// The page's address and HTML, as the page hands it over through the JavaScript bridge.
		/// </summary>
		public event EventHandler<(string Url, string Html)> HtmlTransferred;
		/// <summary>
		/// The page's address and its window.performance.timing as JSON.
		/// </summary>
		public event EventHandler<(string Url, string Json)> PerformanceTimingEvaluated;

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
		public void OnLoginStarted() => LoginStarted?.Invoke(this, EventArgs.Empty);
		public void TransferHtml(string strUrl, string strHtml) => HtmlTransferred?.Invoke(this, (strUrl, strHtml));
		public void OnJSPerformanceTimingEvaluated(string strUrl, string strJson) => PerformanceTimingEvaluated?.Invoke(this, (strUrl, strJson));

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
