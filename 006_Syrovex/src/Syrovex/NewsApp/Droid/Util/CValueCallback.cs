/*
 * Adapts a .NET delegate to Android's IValueCallback, so a Java callback runs that delegate with
 * the received value; a null delegate makes the callback do nothing.
 */
using Android.Webkit;

namespace Syrovex.NewsApp.Droid.Util
{
    public class CValueCallback : Java.Lang.Object, IValueCallback
    {
        public System.Action<Java.Lang.Object> OnReceiveValueAction { get; private set; }

        public CValueCallback(System.Action<Java.Lang.Object> dOnReceiveValueAction)
        {
            this.OnReceiveValueAction = dOnReceiveValueAction;
        }

        public void OnReceiveValue(Java.Lang.Object oValue)
        {
            this.OnReceiveValueAction?.Invoke(oValue);
        }
    }
}
