using System;
using System.Net;
using Android.Webkit;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Util;
using Microsoft.Maui.ApplicationModel;

namespace Syrovex.NewsApp.Droid.Controls
{
	#region JSBridge

	/// <summary>
	/// Js bridge.
	/// </summary>
	public class JSPortalBridge : Java.Lang.Object
	{
		/// <summary>
		/// Weak, so the Java-side bridge does not keep the renderer alive.
		/// </summary>
		readonly WeakReference<PortalWebViewRenderer> m_oPortalWebViewRenderer;

		public JSPortalBridge(PortalWebViewRenderer oWebViewRenderer)
		{
			m_oPortalWebViewRenderer = new WeakReference<PortalWebViewRenderer>(oWebViewRenderer);
		}

		[Android.Webkit.JavascriptInterface]
		[Java.Interop.Export("invokeAction")]
		public void InvokeAction(string data)
		{
			PortalWebViewRenderer oWebViewRenderer;
			if (m_oPortalWebViewRenderer != null && m_oPortalWebViewRenderer.TryGetTarget(out oWebViewRenderer))
			{
				// xamarin webwiew does not convert angular umlauts to utf-8 and therefor transfers angular 
				// expressions like abcd%DCabcd correctly to html, so we have to convert all the german
				// umlauts back to the correct format, that we gett ä%20abcd
				string strHtml = data.Replace("%DC", "Ü").Replace("%FC", "ü").Replace("%D6", "Ö").Replace("%F6", "ö").Replace("%C4", "Ä").Replace("%E4", "ä").Replace("%DF", "ß").Replace("%3F", "?").Replace("%20", " ");

				// UrlDecode reads escapes as UTF-8, so the single-byte escapes above are replaced
				// first. For example, "abc%DCd" becomes "abcÜd".
				string strDecoded = WebUtility.UrlDecode(strHtml);
				// Bridge calls arrive off the UI thread. TransferHtml therefore runs on the main
				// thread, and its errors are logged rather than rethrown.
				MainThread.BeginInvokeOnMainThread(() =>
				{
					try
					{
						oWebViewRenderer.TransferHtml(strDecoded);
					}
					catch (Exception ex)
					{
						CNewsTool.WriteLine(ex.Message, false, "InvokeAction");
					}
				});
			}
		}
	}
	#endregion
}
