// Stand-in for Xamarin.Firebase.Messaging and Xamarin.Firebase.Iid: the service bases the app derives from, RemoteMessage, and an instance id with a token made on this machine (no push server here).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Firebase.Messaging
{
    /// <summary>Receives messages: whoever delivers one calls OnMessageReceived (a test, or a stand-in push server).</summary>
    public partial class FirebaseMessagingService : Android.App.Service
    {
        public FirebaseMessagingService() { }
        protected FirebaseMessagingService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
        public virtual void OnDeletedMessages() { }
    }

    public partial class RemoteMessage : Java.Lang.Object
    {
        readonly Notification _notification;

        public RemoteMessage(IDictionary<string, string> data, Notification notification = null)
        {
            Data = data ?? new Dictionary<string, string>();
            _notification = notification;
        }

        public IDictionary<string, string> Data { get; }
        public string From { get; set; }
        public string MessageId { get; set; }
        public Notification GetNotification() => _notification;

        public partial class Notification : Java.Lang.Object
        {
            public Notification(string title, string body) { Title = title; Body = body; }
            public string Title { get; }
            public string Body { get; }
        }
    }

    public partial class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();
        public HashSet<string> Topics { get; } = new HashSet<string>();
        public void SubscribeToTopic(string topic) => Topics.Add(topic);
        public void UnsubscribeFromTopic(string topic) => Topics.Remove(topic);
    }
}

namespace Firebase.Iid
{
    public partial class FirebaseInstanceIdService : Android.App.Service
    {
        public FirebaseInstanceIdService() { }
        protected FirebaseInstanceIdService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public virtual void OnTokenRefresh() { }
    }

    /// <summary>This install's id and token: made once per process.</summary>
    public partial class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        public string Id { get; } = Guid.NewGuid().ToString("N").Substring(0, 11);
        public string Token => Id + ":standin";
    }
}
