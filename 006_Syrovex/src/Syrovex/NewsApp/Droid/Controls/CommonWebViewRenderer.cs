/*
 * Sets up the standard WebView with the client returned by GetWebViewClient and adds a
 * device-specific suffix to the user agent string, so pages can adapt their layout to tablet or
 * phone.
 */
using Android.Content;
using Android.Graphics;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Syrovex.NewsApp.Droid.Util;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.Droid.Controls;

namespace Syrovex.NewsApp.Droid.Controls
{
	public class CommonWebViewRenderer : WebViewRenderer
	{
		readonly Context m_oContext;

		public CommonWebViewRenderer(Context context) : base(context)
		{
			m_oContext = context;
		}

		protected override void OnElementChanged(ElementChangedEventArgs<WebView> oEventArgs)
		{
			base.OnElementChanged(oEventArgs);

			if (oEventArgs.NewElement != null)
			{
				// Use modified WebViewClient
				Control.SetWebViewClient(GetWebViewClient());

				// Append specific useragent to adapt displayed html content
				if (Device.Idiom == TargetIdiom.Tablet)
				{
					// The suffix is appended to the existing string on each new element, not used
					// in its place, so the browser part of the user agent stays intact.
					Control.Settings.UserAgentString += CAppTool.c_strUserAgentTablet;
				}
				else
				{
					Control.Settings.UserAgentString += CAppTool.c_strUserAgentPhone;
				}
			}
		}
	}
}
