/*
 * Hosts the Forms InAppWebView in a native Android WebView. The element's Back, Next and Refresh
 * events drive history navigation and reload, and load state flows back into the element's
 * IsLoading, Title and Source URL. A nested WebViewClient raises page-start and page-finish events
 * and intercepts certain URLs. A Facebook close-popup URL pops the Forms navigation stack.
 * Non-http schemes go to an Android view intent. PDF links not served through Google's gview
 * viewer are downloaded to the public Downloads folder and opened externally. URLs under the
 * configured app URL get the stored login and password embedded when both are set.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Webkit;
using Android.Widget;
using NewsApp.Resources;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.InAppWebView), typeof(NewsApp.Droid.InAppWebViewRender))]
namespace NewsApp.Droid
{
    public class InAppWebViewRender : ViewRenderer<InAppWebView, Android.Webkit.WebView>
    {
        /// <summary>
        /// Created in CreateWebView and kept for the life of the element, so the navigation
        /// handlers assume it is non-null.
        /// </summary>
        Android.Webkit.WebView _webView;
        /// <summary>
        /// Raises page and loading-status events that this renderer subscribes to in CreateWebView.
        /// </summary>
        PageAwareWebViewClient _webClient;

        public InAppWebViewRender()
        {
        }

        private InAppWebView InAppWebView
        {
            get { return Element; }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<InAppWebView> e)
        {
            base.OnElementChanged(e);

            // Old handlers are removed before new ones are added, so a swapped-out element no
            // longer drives this WebView.
            if (e.OldElement != null)
            {
                e.OldElement.Back -= OnBack;
                e.OldElement.Next -= OnNext;
                e.OldElement.Refresh -= OnRefresh;
                RemoveWebView();
            }

            if (e.NewElement != null)
            {
                e.NewElement.Back += OnBack;
                e.NewElement.Next += OnNext;
                e.NewElement.Refresh += OnRefresh;
                CreateWebView();
            }
        }

        private void OnRefresh()
        {
            _webView.Reload();
        }

        private void OnBack()
        {
            _webView.GoBack();
        }

        private void OnNext()
        {
            _webView.GoForward();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Xamarin.Forms.WebView.SourceProperty.PropertyName)
            {
                SetHtml();
            }
        }

        /// <summary>
        /// Detaches the page-event handlers and unhooks the client from the WebView when the
        /// element leaves.
        /// </summary>
        private void RemoveWebView()
        {
            _webClient.PageStarted -= OnPageStarted;
            _webClient.PageFinished -= OnPageFinished;
            _webView.SetWebViewClient(null);
        }

        private void CreateWebView()
        {
            // Each new element gets a fresh WebView and client, so no history carries over between
            // elements.
            _webView = new Android.Webkit.WebView(Context);
            _webView.LayoutParameters = new Android.Views.ViewGroup.LayoutParams(
                                                                    0, 0
                                                                   );
            _webView.Settings.JavaScriptEnabled = true;
            _webView.Settings.LoadWithOverviewMode = true;
            _webView.Settings.UseWideViewPort = true;
            _webView.Settings.BuiltInZoomControls = true;
            _webView.Settings.DisplayZoomControls = false;
            // Keeps the platform's default user agent and appends an InAppBrowser marker to it.
            _webView.Settings.UserAgentString = _webView.Settings.UserAgentString + " InAppBrowser";
            _webView.SetBackgroundColor(ApplicationColors.Color02.ToAndroid());

            _webClient = new PageAwareWebViewClient();
            _webClient.PageStarted += OnPageStarted;
            _webClient.PageFinished += OnPageFinished;
            _webClient.StartLoadingStatus += setStartLoadingStatus;
            _webClient.StopLoadingStatus += setStopLoadingStatus;

            _webView.SetWebViewClient(_webClient);

            // SetHtml is called here because OnElementPropertyChanged only reacts to later Source
            // changes, not to the value already set when the element attaches.
            SetNativeControl(_webView);
            SetHtml();
        }

        private void SetHtml()
        {
            // Only URL sources are handled; any other source type leaves the view unchanged.
            var source = Element.Source as UrlWebViewSource;

            if (source == null)
                return;

            // Returning when the WebView already shows this URL avoids reloading the same page.
            // For example, this happens after OnPageFinished has copied view.Url into the source.
            if (_webView.Url == source.Url)
            {
                return;
            }

            string url = source.Url;
            if (!string.IsNullOrEmpty(url))
            {
                String patternUrl = "^(.+?//)(.+?):(.+?)@(.+)$";
                if (!Regex.Match(url, patternUrl).Success)
                {
                    if (!string.IsNullOrEmpty(App.userLogin) && !string.IsNullOrEmpty(App.userPassword) &&
                        url.StartsWith(App.Config.Url))
                    {
                        url = new Regex("://").Replace(url, m => "://" + App.userLogin + ":" + App.userPassword + "@", 1);
                    }
                }

                // These branches call the client's override directly because LoadUrl does not pass
                // through ShouldOverrideUrlLoading. The checks follow the same order as in the
                // client.
                if(url.Contains("https://m.facebook.com/plugins/close_popup.php?"))
                {
                    this._webClient.ShouldOverrideUrlLoading(this._webView, url);
                }
                else if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    this._webClient.ShouldOverrideUrlLoading(this._webView, url);
                }
                else if (url.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://docs.google.com/gview", StringComparison.OrdinalIgnoreCase))
                {
                    this._webClient.ShouldOverrideUrlLoading(this._webView, url);
                }
                else
                {
                    this._webView.LoadUrl(url);
                }
            }
            else if (this.InAppWebView != null)
            {
                // An empty URL loads nothing, so the spinner state is cleared here.
                this.InAppWebView.IsLoading = false;
            }
        }

        /// <summary>
        /// Raised by the client before a PDF download. It marks the element as loading and blocks
        /// taps on the page until the download ends.
        /// </summary>
        void setStartLoadingStatus()
        {
            if (this.InAppWebView == null || this._webView == null)
            {
                return;
            }

            this.InAppWebView.IsLoading = true;
            this._webView.Clickable = false;
            this._webView.LongClickable = false;
        }

        void setStopLoadingStatus()
        {
            if (this.InAppWebView == null || this._webView == null)
            {
                return;
            }

            this.InAppWebView.IsLoading = false;
            this._webView.Clickable = true;
            this._webView.LongClickable = false;
        }

        /// <summary>
        /// Ignored once the element is detached.
        /// </summary>
        private void OnPageStarted(Android.Webkit.WebView view)
        {
            if (this.InAppWebView == null || view == null)
            {
                return;
            }

            this.InAppWebView.IsLoading = true;
        }

        private void OnPageFinished(Android.Webkit.WebView view)
        {
            if (this.InAppWebView == null || view == null)
            {
                return;
            }

            // A page without a title keeps the previous title.
            var title = view.Title;
            if (!string.IsNullOrEmpty(title))
            {
                this.InAppWebView.Title = title;
            }

            (this.InAppWebView.Source as UrlWebViewSource).Url = view.Url;
            // Runs after the source URL has been updated to the page actually loaded, which may
            // differ from the requested one after redirects.
            this.InAppWebView.IsLoading = false;
        }

        /// <summary>
        /// Turns WebViewClient callbacks into C# events and handles the special URL cases itself.
        /// </summary>
        private class PageAwareWebViewClient : WebViewClient
        {
            /// <summary>
            /// Each event starts with an empty handler, so it can be raised without a null check
            /// even when nobody has subscribed.
            /// </summary>
            public event Action<Android.Webkit.WebView> PageStarted = view => { };
            public event Action<Android.Webkit.WebView> PageFinished = view => { };
            public event Action StartLoadingStatus = () => { };
            public event Action StopLoadingStatus = () => { };

            public PageAwareWebViewClient()
            {
            }

            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {
                base.OnPageFinished(view, url);
                PageFinished(view);
            }

            public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
            {
                System.Console.WriteLine("{0}", url == null ? null : Regex.Replace(url, "//[^/@]+@", "//"));
                if (url.Contains("https://m.facebook.com/plugins/close_popup.php?"))
                {
                    // Returning true stops the WebView from loading the close-popup page itself.
                    popController();
                    return true;
                }
                else if (!url.StartsWith("http", StringComparison.OrdinalIgnoreCase))
                {
                    // If no activity can handle the scheme, the exception is swallowed and control
                    // falls through to the base implementation.
                    try
                    {
                        var intent = new Intent(Intent.ActionView);
                        intent.SetData(Uri.Parse(url));
                        Xamarin.Forms.Forms.Context.StartActivity(intent);
                        return true;
                    }
                    catch
                    {
                    }
                }
                else if (url.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://docs.google.com/gview", StringComparison.OrdinalIgnoreCase))
                {
                    // The download replaces navigation, so the current page stays on screen.
                    overridePdfUrlCall(url);
                    return true;
                }

                return base.ShouldOverrideUrlLoading(view, url);
            }

            public override void OnPageStarted(Android.Webkit.WebView view, string url, Android.Graphics.Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                PageStarted(view);
            }

            public void overridePdfUrlCall(string url)
            {

                String title = url.Substring(url.LastIndexOf("/") + 1);
                Java.IO.File pdfFile;
                Java.IO.File storagePath = Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDownloads);
                System.Net.WebClient webClient = new System.Net.WebClient();
                webClient.Headers.Add("User-Agent: Other");
                pdfFile = new Java.IO.File(storagePath.AbsolutePath + "/" + title);

                // Runs when the download ends. On error the message is shown; otherwise the file
                // is registered and opened. In both cases the loading status is cleared.
                webClient.DownloadFileCompleted += (object s, System.ComponentModel.AsyncCompletedEventArgs e) =>
                {
                    if(e != null && e.Error != null && !string.IsNullOrEmpty(e.Error.Message))
                    {
                        Toast.MakeText(Xamarin.Forms.Forms.Context, e.Error.Message, ToastLength.Short).Show();
                    }
                    else
                    {
                        DownloadManager dm = DownloadManager.FromContext(Android.App.Application.Context);
                        // Registers the finished file with DownloadManager as a PDF,
                        // media-scannable and with a notification, so it appears among the
                        // device's downloads.
                        dm.AddCompletedDownload(title, title, true, "application/pdf", storagePath.AbsolutePath + "/" + title, pdfFile.Length(), true);
                        openPDFFile(pdfFile);
                    }
                    StopLoadingStatus();
                };

                System.Uri uri = new System.Uri(url);
                // An existing file with the same name prompts the user first: replacing starts a
                // fresh download, and cancelling opens the copy already on disk.
                if (pdfFile.Exists())
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(Xamarin.Forms.Forms.Context);
                    alert.SetTitle(ApplicationLanguage.Tip);
                    alert.SetMessage("Möchten Sie die vorhandene Datei \""+title+"\" wirklich ersetzen?");
                    alert.SetPositiveButton("Datei ersetzen", (sv, ev) =>
                        {
                            StartLoadingStatus();
                            webClient.DownloadFileAsync(uri, storagePath.AbsolutePath + "/" + title);
                            Toast.MakeText(Xamarin.Forms.Forms.Context, "Wird heruntergeladen...", ToastLength.Short).Show();
                        }
                    );
                    alert.SetNegativeButton("Abbrechen", (sv, ev) =>
                        {
                            openPDFFile(pdfFile);
                        }
                    );
                    alert.Create().Show();
                }
                else
                {
                    // The loading status is set before the download starts, so the completion
                    // handler's StopLoadingStatus always follows a matching start.
                    StartLoadingStatus();
                    webClient.DownloadFileAsync(uri, storagePath.AbsolutePath + "/" + title);
                    Toast.MakeText(Xamarin.Forms.Forms.Context, "Wird heruntergeladen...", ToastLength.Short).Show();
                }
            }

            /// <summary>
            /// Opens the file with whatever activity handles PDFs. NewTask is needed because the
            /// intent is started from a context that may not be an activity.
            /// </summary>
            public void openPDFFile(Java.IO.File file)
            {
                //pdf viewer need to be installed
                Intent intent = new Intent(Intent.ActionView).SetDataAndType(Uri.FromFile(file),
                    "application/pdf");
                intent.AddFlags(ActivityFlags.NewTask);
                try
                {
                    Forms.Context.StartActivity(intent);
                }
                catch (ActivityNotFoundException)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(Xamarin.Forms.Forms.Context);
                    alert.SetTitle(ApplicationLanguage.Tip);
                    alert.SetMessage("Bitte installieren Sie einen PDF Viewer, um diese Datei zu öffnen.");
                    alert.SetNegativeButton("OK", (sv, ev) =>
                    {
                    }
                    );
                    alert.Create().Show();
                }
            }

            /// <summary>
            /// Does nothing unless the main page is a NavigationPage. Otherwise it sends the
            /// RELOADWEBVIEW message before popping the current page with animation.
            /// </summary>
            public async void popController()
            {
                var nav = (Xamarin.Forms.Application.Current.MainPage as NavigationPage);
                if (nav == null)
                    return;
                MessagingCenter.Send<object>(this, "RELOADWEBVIEW");
                await nav.PopAsync(true);
            }
        }
    }
}
