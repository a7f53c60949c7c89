/*
 * Manages navigation in an Android WebView. It raises events when a page finishes loading and when
 * a URL should be loaded. It sends tel, mailto and other non-http links to Android intents. PDF
 * links are downloaded into the public Downloads folder and then opened in an external viewer.
 * Each PDF download raises StartLoadingStatus before it begins and StopLoadingStatus when it ends,
 * so a subscriber can show progress.
 */
using System;
using Android.Net;
using Android.Webkit;
using Xamarin.Forms;
using Android.Util;
using Android.Widget;
using NewsApp.Resources;
using System.Net.Http;
using Android.Content;
using Java.IO;
using Xamarin.Forms.Platform.Android;
using System.Net;
using System.ComponentModel;
using Android.OS;
using Android.App;
using Android.Provider;
using Java.Lang;


namespace NewsApp.Droid
{
	class PageFinishedWebViewClient : WebViewClient
	{
		/// <summary>
		/// Each event starts with an empty handler, so it can be raised without a null check even
		/// when nothing has subscribed.
		/// </summary>
		public event Action PageFinished = () => {
		};

		public event Action<string> UrlLoadingStarted = (url) => {
		};

		public event Action StartLoadingStatus = () => { };

		public event Action StopLoadingStatus = () => { };

		public override void OnPageFinished (Android.Webkit.WebView view, string url)
		{
			base.OnPageFinished (view, url);
			PageFinished ();
		}

		public override void OnReceivedHttpAuthRequest (Android.Webkit.WebView view, HttpAuthHandler handler, string host, string realm)
		{
			// A logged-in user's login answers the blog's own server only.
			if (!string.IsNullOrEmpty (App.userLogin) && !string.IsNullOrEmpty (App.userPassword) && host == new System.Uri (App.Config.Url).Host) {
				handler.Proceed (App.userLogin, App.userPassword);
			} else {
				base.OnReceivedHttpAuthRequest (view, handler, host, realm);
			}
		}

		/// <summary>
		/// Returns false only for the Facebook login case below, which lets the WebView load that
		/// URL itself. Every other path returns true, so the WebView never loads those URLs on its
		/// own.
		/// </summary>
		public override bool ShouldOverrideUrlLoading (Android.Webkit.WebView view, string url)
		{
			// This specific Facebook login URL is reported and also left to the WebView. It is
			// checked first because the general facebook.com branch below would otherwise catch it
			// and return true.
			if (url.Contains ("facebook.com") && url.Contains ("login_params=%7B%22nux%22%3Afalse%7D")) {
				UrlLoadingStarted (url);
				return false;
			}

			if (url.StartsWith ("tel")) {
				DoCall (url);
			} else if (url.StartsWith ("mailto")) {
				// Strips the mailto: prefix so that only the address part goes into the e-mail
				// extra.
				SendMessage (url.Replace ("mailto:", string.Empty));
			} else if (url.Contains ("facebook.com")) {
				UrlLoadingStarted (url);
			} else if (!url.StartsWith ("http", StringComparison.OrdinalIgnoreCase)) {
				try {
					var intent = new Intent (Intent.ActionView);
					intent.SetData (Android.Net.Uri.Parse (url));
					Forms.Context.StartActivity (intent);
					return true;
				} catch {
				}
			} else {
				// A PDF link is downloaded instead of being loaded, unless it goes through the
				// Google Docs viewer URL.
				if (url.EndsWith (".pdf", StringComparison.OrdinalIgnoreCase) && !url.StartsWith ("https://docs.google.com/gview", StringComparison.OrdinalIgnoreCase)) {
					this.overridePdfUrlCall(url);
					return true;
				}
				UrlLoadingStarted (url);
			}
			return true;
		}

		void DoCall (string url)
		{
			try {
				var uri = Android.Net.Uri.Parse (url);
				var intent = new Intent (Intent.ActionDial, uri);
				Forms.Context.StartActivity (intent);
			} catch {
				Toast.MakeText (Forms.Context, ApplicationLanguage.DoCall_Error, ToastLength.Short).Show ();
			}
		}

		void SendMessage (string url)
		{
			try {
				var i = new Intent (Intent.ActionSend);
				i.PutExtra (Intent.ExtraEmail, new string[] { url });
				i.PutExtra (Intent.ExtraSubject, string.Empty);
				i.SetType ("message/rfc822");
				i.PutExtra (Intent.ExtraText, string.Empty);
				Forms.Context.StartActivity (i);
			} catch {
				Toast.MakeText (Forms.Context, ApplicationLanguage.SendMessage_Error, ToastLength.Short).Show ();
			}
		}

		public void overridePdfUrlCall (string url)
		{
			// The file name is everything after the last slash, so ".../files/report.pdf" gives
			// "report.pdf".
			var title = url.Substring (url.LastIndexOf ("/") + 1);
			File storagePath = Android.OS.Environment.GetExternalStoragePublicDirectory (Android.OS.Environment.DirectoryDownloads);
			WebClient webClient = new WebClient ();
			webClient.Headers.Add ("User-Agent: Other");
			File file = new File (storagePath.AbsolutePath + "/" + title);
			// The handler is attached before either download path can start, so it covers both the
			// replace dialog and the direct download. On success, the file is registered with
			// DownloadManager and shown in a notification before it is opened.
			webClient.DownloadFileCompleted += (object s, AsyncCompletedEventArgs e) => {
				if (e != null && e.Error != null && !string.IsNullOrEmpty (e.Error.Message)) {
					Toast.MakeText (Forms.Context, e.Error.Message, ToastLength.Short).Show ();
				} else {
					var download = global::Android.App.DownloadManager.FromContext (global::Android.App.Application.Context);
					download.AddCompletedDownload(title, title, true, "application/pdf", storagePath.AbsolutePath + "/" + title, file.Length(), true);
					openPDFFile (file);
				}
				// Runs after both success and error, which balances the StartLoadingStatus raised
				// before each download.
				StopLoadingStatus ();
			};
			var uri = new System.Uri (url);
			// If a file with the same name already exists, the user chooses: replacing downloads
			// over it, while cancelling opens the existing copy without fetching anything.
			if (file.Exists ()) {

				var builder = new AlertDialog.Builder (Forms.Context);      
				builder.SetTitle (ApplicationLanguage.Tip);        
				builder.SetMessage ("Möchten Sie die vorhandene Datei \"" + title + "\" wirklich ersetzen?"); 
				builder.SetPositiveButton ("Datei ersetzen", (sv, ev) => {
					StartLoadingStatus (); 
					webClient.DownloadFileAsync(uri, storagePath.AbsolutePath + "/" + title);
					Toast.MakeText (Forms.Context, "Wird heruntergeladen...", ToastLength.Short).Show ();
				});
				builder.SetNegativeButton ("Abbrechen", (sv, ev) => {
					openPDFFile(file);
				});
				builder.Create().Show();
			} else {
				StartLoadingStatus (); 
				webClient.DownloadFileAsync(uri, storagePath.AbsolutePath + "/" + title);
				Toast.MakeText (Forms.Context, "Wird heruntergeladen...", ToastLength.Short).Show ();
			}
		}

		public void openPDFFile (File file)
		{
			var intent = new Intent(Intent.ActionView).SetDataAndType(Android.Net.Uri.FromFile(file), "application/pdf"); 
			intent.AddFlags (ActivityFlags.NewTask);
			try
			{
				Forms.Context.StartActivity(intent);
			}
			catch (ActivityNotFoundException)
			{
				var builder = new AlertDialog.Builder(Forms.Context);      
				builder.SetTitle(ApplicationLanguage.Tip);
				builder.SetMessage("Bitte installieren Sie einen PDF Viewer, um diese Datei zu öffnen.");
				builder.SetNegativeButton ("OK", (sv, ev) => {
				});
				builder.Create().Show(); 
			}
		}

   	}
}
