using System;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// The web view of the in-app browser. The platform renderer reports the page title and the
    /// loading state, and answers the Back, Next and Refresh requests.
    /// </summary>
    public class InAppWebView : WebView
    {
        public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(InAppWebView), false, BindingMode.OneWayToSource);

        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(InAppWebView), null, BindingMode.OneWayToSource);

        public event Action Back = () => { };

        public event Action Next = () => { };

        public event Action Refresh = () => { };

        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public void RaiseBack()
        {
            Back();
        }

        public void RaiseNext()
        {
            Next();
        }

        public void RaiseRefresh()
        {
            Refresh();
        }
    }
}
