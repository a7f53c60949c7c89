/*
 * Bridges JavaScript in an Android web view to the app. Its exported methods can be called from
 * page script: one shows a short toast, and the other hands a string to the article view model's
 * navigation command.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using NewsApp.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace NewsApp.Droid
{
    class MyJSInterface : Java.Lang.Object
    {
        Context context;
        ArticleInformationAsyncViewModel _viewModel;

        public MyJSInterface(Context context, ArticleInformationAsyncViewModel viewModel) {
            this.context = context;
            _viewModel = viewModel; 
        }

        [Android.Webkit.JavascriptInterface]
        [Java.Interop.Export]
        public void ShowToast()
        {
            Toast.MakeText(context, "Hello from C#", ToastLength.Short).Show();
        }

        [Android.Webkit.JavascriptInterface]
        [Java.Interop.Export]
        public void MethodeWithString(string shouldBeJSON) {
            
            // Android runs JavaScript interface calls on a background thread, so the command is
            // posted to the UI thread. The string is passed on as received, without parsing.
            Device.BeginInvokeOnMainThread(() =>
            { 
                _viewModel.NavigateToSimpleCarViewCommand.Execute(shouldBeJSON); 
            });
        }
    }
}
