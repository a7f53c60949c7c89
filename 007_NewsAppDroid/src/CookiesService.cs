/*
 * Loads login data and cookie from cookies.json once at construction and serves them from memory.
 * Every setter calls Save. Save writes the whole record while storing is allowed, and otherwise
 * deletes the file. As a result, withdrawing the permission removes the file but keeps the values
 * in memory for the session.
 */
using System;
using System.IO;
using NewsApp.Droid;
using Newtonsoft.Json;
using Xamarin.Forms;

[assembly: Dependency(typeof(CookiesService))]
namespace NewsApp.Droid
{
    /// <summary>
    /// The blog's login data and cookie. They are kept in memory, and written to cookies.json in the
    /// app's personal folder only while the user allows storing login data.
    /// </summary>
    public class CookiesService : ICookiesService
    {
        class Data
        {
            /// <summary>
            /// Public fields are what JsonConvert reads and writes, so they form the file's format.
            /// </summary>
            public string Password, Login, CookieName, CookieValues;
            public bool HasPermissionToStoreLoginData;
        }

        static readonly string PathToFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "cookies.json");
        readonly Data _data;

        public CookiesService()
        {
            // A missing file, or one that deserializes to null, yields an empty record.
            _data = File.Exists(PathToFile) ? JsonConvert.DeserializeObject<Data>(File.ReadAllText(PathToFile)) ?? new Data() : new Data();
        }

        /// <summary>
        /// Each setter saves immediately, so the file always holds the latest value while storing
        /// is allowed.
        /// </summary>
        public string Password { get { return _data.Password; } set { _data.Password = value; Save(); } }

        public string Login { get { return _data.Login; } set { _data.Login = value; Save(); } }

        public string CookieName { get { return _data.CookieName; } set { _data.CookieName = value; Save(); } }

        public string CookieValues { get { return _data.CookieValues; } set { _data.CookieValues = value; Save(); } }

        /// <summary>
        /// Setting this to false runs Save, which deletes the file; setting it to true writes
        /// everything currently held.
        /// </summary>
        public bool HasPermissionToStoreLoginData { get { return _data.HasPermissionToStoreLoginData; } set { _data.HasPermissionToStoreLoginData = value; Save(); } }

        public bool HasCookieInfo()
        {
            // Both parts must be non-empty; a name without values counts as no cookie.
            return !string.IsNullOrEmpty(CookieName) && !string.IsNullOrEmpty(CookieValues);
        }

        public bool HasLoginInfo()
        {
            return !string.IsNullOrEmpty(Login) && !string.IsNullOrEmpty(Password);
        }

        void Save()
        {
            if (_data.HasPermissionToStoreLoginData)
            {
                // The whole record is written, the permission flag included, so the next start
                // reads it back as allowed.
                File.WriteAllText(PathToFile, JsonConvert.SerializeObject(_data));
            }
            else if (File.Exists(PathToFile))
            {
                // Without permission nothing is kept on disk, and an earlier file is removed.
                File.Delete(PathToFile);
            }
        }
    }
}
