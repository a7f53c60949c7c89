/*
 * Event arguments that carry the Android View to be shown full screen to whatever handles the
 * request.
 */
using System;
using Android.Widget;
using NewsApp.Droid;
using System.Runtime;
using Android.Views;
using Android.Content;
using Android;
using Android.OS;
using Android.Runtime;

namespace NewsApp.Droid
{
    public class EnterFullScreenRequestedEventArgs : EventArgs
    {
        public View View { get; }

        public EnterFullScreenRequestedEventArgs(View view)
        {
            View = view;
        }
    }

}
