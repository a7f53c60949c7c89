using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Syrovex.NewsApp.Messages;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;

namespace Syrovex.NewsApp.Util
{
    /// <summary>
    /// App-wide helpers: logging, services, the message bus and the network state.
    /// </summary>
    public static class CNewsTool
    {
        public static void WriteLine(string strText, bool isDebug = false, [CallerMemberName] string methodName = "")
        {
            string strLine = $"{DateTime.Now:HH:mm:ss.fff} [{methodName}] {strText}";
            if (isDebug)
                System.Diagnostics.Debug.WriteLine(strLine);
            else
                Console.WriteLine(strLine);
        }

        /// <summary>
        /// False (and a null service) before the app is built or when nothing is registered.
        /// </summary>
        public static bool GetService<T>(out T oService) where T : class
        {
            oService = ServiceHelper.GetService<T>();
            return oService != null;
        }

        public static bool GetService<T1, T2>(out T1 oService1, out T2 oService2) where T1 : class where T2 : class
        {
            bool bFound1 = GetService(out oService1);
            bool bFound2 = GetService(out oService2);
            return bFound1 && bFound2;
        }

        public static bool GetService<T1, T2, T3>(out T1 oService1, out T2 oService2, out T3 oService3) where T1 : class where T2 : class where T3 : class
        {
            bool bFound12 = GetService(out oService1, out oService2);
            bool bFound3 = GetService(out oService3);
            return bFound12 && bFound3;
        }

        public static void SendMessage(INewsAppMessage oMessage)
        {
            if (GetService(out IMessageBus oMessageBus))
                oMessageBus.Send(oMessage);
        }

        public static void SubscribeToMessage<TMessage>(int nSubscriberId, Action<TMessage> oCallback) where TMessage : class, INewsAppMessage
        {
            if (GetService(out IMessageBus oMessageBus))
                oMessageBus.Subscribe(nSubscriberId, oCallback);
        }

        public static void UnsubscribeMessage<TMessage>(int nSubscriberId) where TMessage : INewsAppMessage
        {
            if (GetService(out IMessageBus oMessageBus))
                oMessageBus.Unsubscribe<TMessage>(nSubscriberId);
        }

        public static bool IsOnline()
        {
            try
            {
                return Connectivity.Current.NetworkAccess == NetworkAccess.Internet;
            }
            catch (Exception)
            {
                // No platform connectivity service (off a device): ask the network interfaces.
                return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            }
        }

        /// <summary>
        /// Calls a method by name (public or not); returns its result, or null when the object has
        /// no such method.
        /// </summary>
        public static object InvokeMethod(object oTarget, string strMethodName, object[] arrParams)
        {
            MethodInfo oMethod = oTarget?.GetType().GetMethod(strMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return oMethod?.Invoke(oTarget, arrParams);
        }
    }
}
