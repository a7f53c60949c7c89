/*
 * Requests settings with a fixed query and returns the parsed Settings after dropping one menu
 * entry. Nothing is taken from a server timestamp.
 */
using System;
using NewsApp.Client.Shared;
using System.Collections.Generic;
using System.Linq;

namespace NewsApp
{
    public class SettingsRequest : GenericApiRequest<SettingsRootObject, Settings>
    {
        public SettingsRequest( Action< Settings > success, Action< Error > failure )
            : base( success, failure )
		{
        }

        public override string Url
        {
            get 
            {
                return "ynaa=nh_settings&nh_prefix=nh";
            }
        }

        protected override Settings GetData( SettingsRootObject root )
        {
            Settings settings = root.Settings;
            var menu = settings.Menu;

            if ( menu != null )
            {
                // Only the first entry that matches is removed: either Id -99, or an Application
                // item with Id 1, because && binds tighter than ||. Any later matches stay in the
                // menu.
                var toRemove = menu.FirstOrDefault( m => m.Id == -99 ||
                        m.Type == ItemType.Application && m.Id == 1 );
                if ( toRemove != null )
                    menu.Remove( toRemove );
            }

            return settings;
        }

        protected override DateTime? GetTimestamp( SettingsRootObject root )
        {
            return null;
        }

        protected override Error GetError( SettingsRootObject root )
        {
            return root.Settings.Error;
        }

     }
}
