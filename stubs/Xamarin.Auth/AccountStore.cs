// Stand-in for Xamarin.Auth: Account, an AccountStore that keeps accounts per service in the app's files folder, and the authenticator/presenter types the heads name (no sign-in UI here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.Content;

namespace Xamarin.Auth
{
    public partial class Account
    {
        public Account() { }
        public Account(string username) { Username = username; }
        public Account(string username, IDictionary<string, string> properties) { Username = username; foreach (var p in properties) Properties[p.Key] = p.Value; }
        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }

    /// <summary>Accounts per service id; saving an account replaces the one of the same user name. Kept in FILES/xamarin.auth.json.</summary>
    public partial class AccountStore
    {
        static readonly object s_lock = new object();
        readonly string _file;

        AccountStore(Context context)
        {
            _file = Path.Combine((context ?? Android.App.Application.Context).FilesDir.AbsolutePath, "xamarin.auth.json");
        }

        public static AccountStore Create() => new AccountStore(null);
        public static AccountStore Create(Context context) => new AccountStore(context);
        /// <summary>
        /// The password is ignored and accounts are written as plain JSON, whereas the library's
        /// Android store keeps them in a password-protected keystore file.
        /// </summary>
        public static AccountStore Create(Context context, string password) => new AccountStore(context);

        sealed class Entry { public string Service { get; set; } public string Username { get; set; } public Dictionary<string, string> Properties { get; set; } }

        List<Entry> Load() => File.Exists(_file) ? JsonSerializer.Deserialize<List<Entry>>(File.ReadAllText(_file)) ?? new List<Entry>() : new List<Entry>();
        void Store(List<Entry> entries) { Directory.CreateDirectory(Path.GetDirectoryName(_file)); File.WriteAllText(_file, JsonSerializer.Serialize(entries)); }

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (s_lock)
                return Load().Where(e => e.Service == serviceId).Select(e => new Account(e.Username, e.Properties ?? new Dictionary<string, string>())).ToList();
        }

        public void Save(Account account, string serviceId)
        {
            lock (s_lock)
            {
                var entries = Load();
                var i = entries.FindIndex(e => e.Service == serviceId && e.Username == account.Username);
                var entry = new Entry { Service = serviceId, Username = account.Username, Properties = new Dictionary<string, string>(account.Properties) };
                if (i >= 0) entries[i] = entry; else entries.Add(entry);
                Store(entries);
            }
        }

        public void Delete(Account account, string serviceId)
        {
            lock (s_lock)
            {
                var entries = Load();
                entries.RemoveAll(e => e.Service == serviceId && e.Username == account.Username);
                Store(entries);
            }
        }
    }

    /// <summary>A sign-in flow. Sign-in services are not rebuilt here: its UI intent names no activity, so nothing completes.</summary>
    public abstract partial class Authenticator
    {
        public string Title { get; set; }
        public bool AllowCancel { get; set; } = true;
        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;
        public event EventHandler<AuthenticatorErrorEventArgs> Error;
        public virtual Intent GetUI(Context context) => new Intent(Intent.ActionView);
        public void OnCancelled() => Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(null));
        public void OnError(string message) => Error?.Invoke(this, new AuthenticatorErrorEventArgs(message));
    }

    public partial class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) { Account = account; }
        public Account Account { get; }
        public bool IsAuthenticated => Account != null;
    }

    public partial class AuthenticatorErrorEventArgs : EventArgs
    {
        public AuthenticatorErrorEventArgs(string message) { Message = message; }
        public string Message { get; }
    }
}

namespace Xamarin.Auth.Presenters.XamarinAndroid
{
    public static partial class AuthenticationConfiguration
    {
        /// <summary>
        /// Does nothing here, whereas the library's Init prepares its Android login presenter with
        /// this activity.
        /// </summary>
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { }
    }
}
