/*
 * Hooks page events and link handling for web views built with it. It forwards page-started and
 * page-finished URLs to optional delegates. It decides for each link whether it opens outside the
 * app or loads in the same WebView. It refuses every SSL error and explains the failure in a
 * dialog. The constructor's context is used to build that dialog.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net.Http;
using Android.Util;
using Android.Webkit;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.Resx;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Microsoft.Maui.ApplicationModel;

namespace Syrovex.NewsApp.Droid.Controls
{
    /// <summary>
    /// http://forums.xamarin.com/discussion/14341/webviews-not-calling-navigating
    /// WebViewClient, overrides the WebView OnNavigating method
    /// </summary>
    public class NewsAppWebViewClient : WebViewClient
    {
		// store method onpagestarted delegate
		private Action<string> m_oOnPageStartedAction;
		// store method onpagefinished delegate
		private Action<string> m_oOnPageFinishedAction;
		// store method navigationstarted delegate
		private Action m_oOnNavigationStarted;
		private Context m_oContext;

		public NewsAppWebViewClient(Action<string> OnPageStarted, 
									Action<string> OnPageFinished, 
									Action OnNavigationStarted, 
									Context oContext)
		{
			m_oOnPageStartedAction		= OnPageStarted;

			m_oOnPageFinishedAction		= OnPageFinished;
			m_oOnNavigationStarted		= OnNavigationStarted;
			m_oContext					= oContext;
		}

		public override void OnPageFinished(Android.Webkit.WebView oWebView, String strUrl)
		{
			base.OnPageFinished(oWebView, strUrl);
			m_oOnPageFinishedAction?.Invoke(strUrl);
		}

		public override void OnPageStarted(Android.Webkit.WebView oWebView, String strUrl, Bitmap oFavicon)
		{
			base.OnPageStarted(oWebView, strUrl, oFavicon);
			m_oOnPageStartedAction?.Invoke(strUrl);
		}

		public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView oWebView, IWebResourceRequest oRequest)
		{
			// This becomes true once a link is handed to another app, and it is also the method's
			// return value.
			bool bOpened = false;
			string strRequestUrl = oRequest.Url.ToString();

			IConfiguration oConfig;
			// The configuration service may stay null; the check below then treats every link
			// outside the portal and SSO domains as external.
			CNewsTool.GetService(out oConfig);

			// if url is external (other than file:// or the portal and sso domains)
			if (!oRequest.Url.Scheme.Equals("file") && !oRequest.Url.Authority.BelongsToDomain(new[]{CNewsApp.GetPortalDomain(), CNewsApp.GetSsoDomain()}))
			{
				// is no internal domain
				if(oConfig == null || !oConfig.Infrastructure.IsInternalUrl(strRequestUrl, oRequest.Url.Scheme))
				{
					// Only links that are not file URLs, not in the portal or SSO domains and not
					// marked internal by the configuration get here. bOpened is set before the
					// launch, so the link is kept out of this WebView even if launching fails.
					try
					{ 
						// prevent the content to be shown within our app 
						bOpened = true;
	
						// instead, try to open the url with another native launcher app or the native browser if there's one of course
						Launcher.OpenAsync(oRequest.Url.ToString());
					}
					catch (ActivityNotFoundException ex)
					{
						// This alert is shown when no installed app can open the link; the failure
						// is also logged.
						CNewsTool.SendMessage(new CDisplayAlertMessage(AppResource.CaptionNoAppInstalledToOpenThisLink, AppResource.ErrNoAppInstalledToOpenThisLink, AppResource.OK));
	
						CNewsTool.WriteLine(ex.Message, false, "ShouldOverrideUrlLoading");
					}
					catch (Exception ex)
					{
						CNewsTool.WriteLine(ex.Message, false, "ShouldOverrideUrlLoading");
					}
				}
			}

			// Example: an https link on the portal domain skips the block above, fires the
			// navigation delegate and loads here.
			if (!bOpened)
			{
				m_oOnNavigationStarted?.Invoke();
				oWebView.LoadUrl(oRequest.Url.ToString());
			}

			// True means the WebView does not load the request itself; false pairs with the
			// explicit LoadUrl above.
			return bOpened;
		}


        public override void OnReceivedSslError(Android.Webkit.WebView oWebView, SslErrorHandler oHandler, SslError oError)
        {
            var builder = new Android.App.AlertDialog.Builder(m_oContext);
			var oErrMessages = new StringBuilder();

			// Only the first matching error type in this order is reported, so a certificate that
			// is both untrusted and expired shows only the untrusted message.
			if (oError.HasError(SslErrorType.Untrusted))
			{
				// SSL_UNTRUSTED
				oErrMessages.AppendLine(AppResource.CertificateAuthorityNotTrusted);
			}
			else if (oError.HasError(SslErrorType.DateInvalid))
			{
				// SSL_DATE_INVALID
				oErrMessages.AppendLine(AppResource.CertificateDateInvalid);
			}
			else if (oError.HasError(SslErrorType.Expired))
			{
				// SSL_EXPIRED
				oErrMessages.AppendLine(AppResource.CertificateExpired);
			}
			else if (oError.HasError(SslErrorType.Idmismatch))
			{
				// SSL_IDMISMATCH
				oErrMessages.AppendLine(AppResource.CertificateHostnameMismatch);
			}
			else if (oError.HasError(SslErrorType.Invalid))
			{
				// SSL_INVALID
				oErrMessages.AppendLine(AppResource.CertificateInvalid);
			}
			else if (oError.HasError(SslErrorType.Notyetvalid))
			{
				// SSL_NOTYETVALID
				oErrMessages.AppendLine(AppResource.CertificateInvalid);
			}
			else
			{
				// unknown error, treat the certificate as invalid
				oErrMessages.AppendLine(AppResource.CertificateInvalid);
			}

			// The request is always cancelled, so the page never loads with a bad certificate,
			// whatever the user does with the dialog.
			oHandler.Cancel();

			builder.SetTitle(AppResource.SSLCertificateError);
			builder.SetMessage(oErrMessages.ToString());
			// The OK button has an empty handler, so pressing it only closes the dialog.
			builder.SetPositiveButton(AppResource.OK, (s, a) =>
			{
			});
			CNewsTool.WriteLine(oErrMessages.ToString(), false, "OnReceivedSslError");
			CNewsTool.WriteLine(oError.ToString(), false, "OnReceivedSslError");

			var dialog = builder.Create();
			dialog.Show();
		}
    }
}
