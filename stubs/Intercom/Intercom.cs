// Stand-in for the Intercom Android SDK binding: Initialize, the identified user's registration and attributes are kept; no messenger is shown (no Intercom service here).
using System.Collections.Generic;

namespace IO.Intercom.Android.Sdk
{
    public partial class Intercom : Java.Lang.Object
    {
        static Intercom s_client;

        Intercom(string apiKey, string appId) { ApiKey = apiKey; AppId = appId; }

        public string ApiKey { get; }
        public string AppId { get; }
        public Identity.Registration Registration { get; private set; }
        public IDictionary<string, object> UserAttributes { get; } = new Dictionary<string, object>();
        public int MessengerShown { get; private set; }

        /// <summary>
        /// The application argument is ignored in this stub; only the keys are kept.
        /// </summary>
        public static void Initialize(global::Android.App.Application application, string apiKey, string appId) => s_client = new Intercom(apiKey, appId);

        public static Intercom Client() => s_client ?? throw new Java.Lang.IllegalStateException("Please call Intercom.initialize() before requesting the client.");

        /// <summary>
        /// Only stores the registration here, while the Intercom SDK also registers the user with
        /// Intercom's service.
        /// </summary>
        public void RegisterIdentifiedUser(Identity.Registration registration) => Registration = registration;
        public void RegisterUnidentifiedUser() => Registration = null;
        public void UpdateUser(IDictionary<string, object> attributes) { foreach (var a in attributes) UserAttributes[a.Key] = a.Value; }
        /// <summary>
        /// Only counts calls in this stub, where the SDK opens the Intercom messenger.
        /// </summary>
        public void DisplayMessenger() => MessengerShown++;
        public void Logout() { Registration = null; UserAttributes.Clear(); }
    }
}

namespace IO.Intercom.Android.Sdk.Identity
{
    public partial class Registration : Java.Lang.Object
    {
        public static Registration Create() => new Registration();
        public string UserId { get; private set; }
        public string Email { get; private set; }
        public Registration WithUserId(string userId) { UserId = userId; return this; }
        public Registration WithEmail(string email) { Email = email; return this; }
    }
}
