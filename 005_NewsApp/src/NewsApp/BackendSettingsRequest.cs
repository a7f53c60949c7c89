/*
 * Builds a backend-settings query for one app id and unwraps the BackendSettings object from the
 * parsed root. No timestamp is reported. The query embeds the configured app URL, and
 * GetRequestUrl sends the request to the app backend host.
 */
using System;
using NewsApp.Client.Shared;

namespace NewsApp
{
    internal class BackendSettingsRequest : GenericApiRequest<BackendSettingsRootObject , BackendSettings >
    {
        private readonly string _url;

        public BackendSettingsRequest( Int32 appId, Action< BackendSettings > success, Action< Error > failure )
            : base( success, failure )
		{
            // The configured URL goes through Uri.EscapeUriString before it is placed into the
            // query string.
            var url = Uri.EscapeUriString( App.Config.Url );
            // Built once per request: app id 7 gives "bas=nh_settings&id=7&url=", then the escaped
            // URL, then "&nh_prefix=nh".
            _url = "bas=nh_settings&id=" + appId + "&url=" +  url + "&nh_prefix=nh";
        }

        public override string Url
        {
            get 
            {
                return _url;
            }
        }

        public override string GetRequestUrl( string server )
        {
            // Always targets the app backend host regardless of the server argument.
            return base.GetRequestUrl( App.Config.AppBackendUrl );
        }

        protected override BackendSettings GetData( BackendSettingsRootObject root )
        {        
            // A null root gives null data instead of an exception.
            return root != null ? root.BackendSettings : null;
        }

        protected override DateTime? GetTimestamp( BackendSettingsRootObject root )
        {
            return null;
        }

        protected override Error GetError( BackendSettingsRootObject root )
        {
            return root.BackendSettings.Error;
        }
     }
}
