// Stand-in for the smaller Mono.Android namespaces the heads use: Android.Manifest, Android.Resource, Android.Provider, Android.Accounts, Android.Media, Android.Preferences, Android.Print, Java.Security, Org.Json.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android
{
    public static partial class Manifest
    {
        public static partial class Permission
        {
            /// <summary>
            /// Platform names and ids are held as constants, alongside small working pieces: a
            /// fixed device id, no accounts, digests over buffered bytes, and JSON reading through
            /// System.Text.Json.
            /// </summary>
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
            public const string GetAccounts = "android.permission.GET_ACCOUNTS";
            public const string Internet = "android.permission.INTERNET";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
            public const string ReadCalendar = "android.permission.READ_CALENDAR";
            public const string ReadContacts = "android.permission.READ_CONTACTS";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WakeLock = "android.permission.WAKE_LOCK";
            public const string WriteCalendar = "android.permission.WRITE_CALENDAR";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    /// <summary>The framework's own resource ids (android.R).</summary>
    public static partial class Resource
    {
        public static partial class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleListItemSingleChoice = 17367055;
            public const int SimpleListItemMultipleChoice = 17367056;
            public const int SimpleSpinnerItem = 17367048;
        }

        public static partial class Id
        {
            public const int Content = 16908290;
            public const int Home = 16908332;
            public const int Text1 = 16908308;
        }

        public static partial class Color
        {
            public const int Transparent = 17170445;
            public const int White = 17170443;
            public const int Black = 17170444;
        }
    }
}

namespace Android.Provider
{
    public static partial class CalendarContract
    {
        public static partial class Events
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/events");

            public static partial class InterfaceConsts
            {
                public const string AllDay = "allDay";
                public const string CalendarId = "calendar_id";
                public const string Description = "description";
                public const string Dtend = "dtend";
                public const string Dtstart = "dtstart";
                public const string EventLocation = "eventLocation";
                public const string EventTimezone = "eventTimezone";
                public const string Id = "_id";
                public const string Title = "title";
            }
        }

        public static partial class Calendars
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://com.android.calendar/calendars");

            public static partial class InterfaceConsts
            {
                public const string CalendarAccessLevel = "calendar_access_level";
                public const string Id = "_id";
            }
        }
    }

    public enum CalendarAccess
    {
        AccessContributor = 500,
        AccessOwner = 700,
    }

    public static partial class Settings
    {
        public static partial class Secure
        {
            public const string AndroidId = "android_id";
            /// <summary>
            /// Returns one fixed string for every run and device, and null for any other setting,
            /// unlike Android, which reads the stored value.
            /// </summary>
            public static string GetString(ContentResolver resolver, string name) => name == AndroidId ? "standin0000000000" : null;
        }
    }
}

namespace Android.Accounts
{
    public partial class Account : Java.Lang.Object
    {
        public Account(string name, string type) { Name = name; Type = type; }
        public string Name { get; }
        public string Type { get; }
    }

    /// <summary>The device's accounts: none are set up on this machine.</summary>
    public partial class AccountManager : Java.Lang.Object
    {
        public static AccountManager Get(Context context) => new AccountManager();
        public Account[] GetAccountsByType(string type) => new Account[0];
        public Account[] GetAccounts() => new Account[0];
    }
}

namespace Android.Media
{
    public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3, Alarm = 4, Notification = 5 }

    public partial class RingtoneManager : Java.Lang.Object
    {
        /// <summary>
        /// The type is ignored, so ringtone and alarm requests also get the notification sound,
        /// unlike Android, which returns the default for the type asked for.
        /// </summary>
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
    }

    [Flags]
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4, All = 7 }
}

namespace Android.Preferences
{
    /// <summary>The app's default shared preferences (file PACKAGE_preferences).</summary>
    public static partial class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) =>
            (context ?? Android.App.Application.Context).GetSharedPreferences(Android.App.Application.PackageNameValue + "_preferences", FileCreationMode.Private);
    }
}

namespace Android.Print
{
    public partial class PrintManager : Java.Lang.Object { }
}

namespace Java.Security
{
    public partial class MessageDigest : Java.Lang.Object
    {
        readonly System.Security.Cryptography.HashAlgorithm _hash;
        readonly List<byte> _data = new List<byte>();
        MessageDigest(System.Security.Cryptography.HashAlgorithm hash) { _hash = hash; }
        /// <summary>
        /// Only these three names work. Other names, such as SHA-512, throw here even though Java's
        /// providers offer them.
        /// </summary>
        public static MessageDigest GetInstance(string algorithm) => algorithm.ToUpperInvariant() switch
        {
            "MD5" => new MessageDigest(System.Security.Cryptography.MD5.Create()),
            "SHA-1" => new MessageDigest(System.Security.Cryptography.SHA1.Create()),
            "SHA-256" => new MessageDigest(System.Security.Cryptography.SHA256.Create()),
            _ => throw new NoSuchAlgorithmException(algorithm),
        };
        public void Update(byte[] input) => _data.AddRange(input);
        public byte[] Digest() { var r = _hash.ComputeHash(_data.ToArray()); _data.Clear(); return r; }
        public byte[] Digest(byte[] input) { Update(input); return Digest(); }
    }

    public partial class NoSuchAlgorithmException : Java.Lang.Exception
    {
        public NoSuchAlgorithmException(string message) : base(message) { }
    }
}

namespace Org.Json
{
    /// <summary>A JSON object read with System.Text.Json.</summary>
    public partial class JSONObject : Java.Lang.Object
    {
        readonly System.Text.Json.JsonElement _e;
        /// <summary>
        /// Bad JSON throws System.Text.Json's JsonException, and a missing key in GetString or
        /// GetInt throws KeyNotFoundException, unlike Android, which throws JSONException for both.
        /// </summary>
        public JSONObject(string json) { _e = System.Text.Json.JsonDocument.Parse(json).RootElement.Clone(); }
        public bool Has(string name) => _e.TryGetProperty(name, out _);
        public string GetString(string name) => _e.GetProperty(name).ToString();
        public string OptString(string name) => _e.TryGetProperty(name, out var v) ? v.ToString() : "";
        public int GetInt(string name) => _e.GetProperty(name).GetInt32();
        public override string ToString() => _e.GetRawText();
    }

    public partial class JSONException : Java.Lang.Exception
    {
        public JSONException(string message) : base(message) { }
    }
}

namespace Java.Lang
{
    // Android's exceptions that the stand-in throws (beside bindings' Java.Lang core).
    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.Lang
{
    public partial class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }
        public UnsupportedOperationException(string message) : base(message) { }
    }
}
