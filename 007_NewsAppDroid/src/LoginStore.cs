/*
 * Persists a login through Xamarin.Auth's AccountStore and is registered as the Android
 * ILoginStoreService via the Forms dependency attribute. Accounts are saved under the package name
 * from the loaded config. Readers take the last account found, so callers need LoginExists to be
 * true first, because Last throws on an empty list.
 */
using System.Linq;
using Android.App;
using Xamarin.Auth;


[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.LoginStore))]
namespace NewsApp.Droid
{
    public class LoginStore : ILoginStoreService
    {
        private static Config _config = Config.Load();

        public LoginStore()
        {

        }

        public void SaveLogin(string userName, string password)
        {
            // An empty or null name or password saves nothing.
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
            {
                Account account = new Account
                {
                    Username = userName
                };
                // The password is kept in the account's Properties under "Key", which is where
                // GetPassword reads it.
                account.Properties.Add("Key", password);
                AccountStore.Create(Application.Context).Save(account, _config.PackageName);
            }
        }

        public string GetPassword()
        {
            Account acc = AccountStore.Create(Application.Context).FindAccountsForService(_config.PackageName).Last();
            string passWord = acc.Properties["Key"];
            return passWord;
        }

        public bool LoginExists()
        {
            if (AccountStore.Create(Application.Context).FindAccountsForService(_config.PackageName).Count() > 0)
            {
                return true;
            }
            return false;
        }

        public string GetUserName()
        {
            Account acc = AccountStore.Create(Application.Context).FindAccountsForService(_config.PackageName).Last();
            return acc.Username;
        }

        /// <summary>
        /// Deletes every account for the package, then reports success only if none remain.
        /// </summary>
        public bool DeleteAccount()
        {
            var store = AccountStore.Create();
            foreach (var account in store.FindAccountsForService(_config.PackageName))
            {
                store.Delete(account, _config.PackageName);
            }
            if (!LoginExists())
            {
                return true;
            }
            return false;
        }


        public bool AddProperty(string prop)
        {
            Account acc = AccountStore.Create(Application.Context).FindAccountsForService(_config.PackageName).Last();
            try
            {
                // Add throws if "Property" already exists, so a repeat call returns false and
                // saves nothing.
                acc.Properties.Add("Property", prop);
                Xamarin.Auth.AccountStore.Create(Application.Context).Save(acc, _config.PackageName);
                return true;
            }
            catch
            {
                return false;
            }

        }

        public string GetProperty()
        {
            Account acc = AccountStore.Create(Application.Context).FindAccountsForService(_config.PackageName).Last();
            try
            {
                // A missing "Property" key throws, and the catch turns that into an empty string.
                if(acc.Properties["Property"] == null)
                {
                    return string.Empty;
                }
                return acc.Properties["Property"];
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
