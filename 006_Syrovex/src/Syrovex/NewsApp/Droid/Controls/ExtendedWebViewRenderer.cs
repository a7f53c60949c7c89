/*
 * Hosts a local HTML file in a native WebView and lets page scripts send strings back to the
 * shared ExtendedWebView. The native view is created once with NewsAppWebViewClient. Each
 * page-finished callback injects a global invokeCSharpAction function that forwards to the
 * "jsBridge" interface, which is JSExtBridge. JSExtBridge then calls Element.InvokeAction. Reload
 * and refresh actions are registered on the element, so shared code can reload the file.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Webkit;
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Droid.Controls;
using Syrovex.NewsApp.Util;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using WebView = Android.Webkit.WebView;

namespace Syrovex.NewsApp.Droid.Controls
{
	public class ExtendedWebViewRenderer : ViewRenderer<ExtendedWebView, WebView>
	{
		/// <summary>
		/// Page scripts call invokeCSharpAction(data); the function only works once the "jsBridge"
		/// interface has been added for the current element.
		/// </summary>
		private const string c_strJavaScriptFunction = @"function invokeCSharpAction(data){jsBridge.invokeAction(data);}";

		private Context m_oContext;

		public ExtendedWebViewRenderer(Context oContext) : base(oContext)
		{
			m_oContext = oContext;
		}

		/// <summary>
		/// This method is executed when the element is changed
		/// </summary>
		/// <param name="oEventArgs"></param>
		protected override void OnElementChanged(ElementChangedEventArgs<ExtendedWebView> oEventArgs)
		{
			base.OnElementChanged(oEventArgs);

			// The native view and its client are built only on the first element change and are
			// reused for later elements.
			if (Control == null)
			{
				WebView oWebView = new WebView (m_oContext);

				oWebView.Settings.JavaScriptEnabled = true;
				oWebView.Settings.AllowContentAccess = true;
				oWebView.Settings.AllowFileAccess = true;

				oWebView.SetWebViewClient (new
					NewsAppWebViewClient (new Action<string> (OnPageLoadStarted),
					new Action<string> (OnPageLoadFinished), null, Context));

				SetNativeControl(oWebView);
			}
			// The outgoing element's bridge is removed before the new one is added, so two
			// interfaces never share one name.
			if (oEventArgs.OldElement != null)
			{
				Control.RemoveJavascriptInterface("jsBridge");
				oEventArgs.OldElement?.Cleanup();
			}
			if (oEventArgs.NewElement != null)
			{
				Control.ClearCache(true);

				// The bridge keeps only a weak reference to this renderer, so the Java-side object
				// does not keep the renderer alive.
				Control.AddJavascriptInterface(new JSExtBridge(this), "jsBridge");

				ExtendedWebView oExtWebView = oEventArgs.NewElement;

				string strHtmlPath = oExtWebView.HtmlFilePath;
				if (!string.IsNullOrWhiteSpace(strHtmlPath))
				{
					try
					{
						Control.LoadUrl("file://" + strHtmlPath);

						oExtWebView.RegisterOnReload(new Action(() => { OnReload(); }));
						// Refresh clears the cache before reloading; any exception is swallowed,
						// so a failed refresh has no further effect.
						oExtWebView.RegisterOnRefresh(new Action(() => { try { Control?.ClearCache(true); OnReload(); } catch (Exception) { } }));
					}
					catch (Exception)
					{
					}
				}
			}
		}

		private void OnReload()
		{
			if (Element != null)
			{
				if (!string.IsNullOrWhiteSpace(Element.HtmlFilePath))
				{
					string path = Element.HtmlFilePath;
					Control.LoadUrl("file://" + path);
				}
			}
		}

		private void InjectJS(string strScript)
		{
			if (Control != null)
			{
				try
				{
					// A javascript: URL runs the script in the current page instead of navigating
					// away.
					Control.LoadUrl(string.Format("javascript: {0}", strScript));
				}
				catch (Exception)
				{
				}
			}
		}
		
		#region Helpers
		private void OnPageLoadStarted(string strUrl)
		{
		}
		private void OnPageLoadFinished(string strUrl)
		{
			InjectJS (c_strJavaScriptFunction);
		}
		#endregion
	}

	#region JSBridge
	public class JSExtBridge : Java.Lang.Object
	{
		readonly WeakReference<ExtendedWebViewRenderer> m_oExtendedWebViewRenderer;
		public JSExtBridge(ExtendedWebViewRenderer oWebViewRenderer)
		{
			m_oExtendedWebViewRenderer = new WeakReference<ExtendedWebViewRenderer>(oWebViewRenderer);
		}

		/// <summary>
		/// Both attributes are needed so the method is exposed to page JavaScript under the
		/// lower-case name invokeAction.
		/// </summary>
		[Android.Webkit.JavascriptInterface]
		[Java.Interop.Export("invokeAction")]
		public void InvokeAction(string data)
		{
			ExtendedWebViewRenderer oExtWebViewRenderer;
			if (m_oExtendedWebViewRenderer != null && m_oExtendedWebViewRenderer.TryGetTarget(out oExtWebViewRenderer))
			{
				oExtWebViewRenderer.Element.InvokeAction(data);
			}
		}
	}
	#endregion
}
