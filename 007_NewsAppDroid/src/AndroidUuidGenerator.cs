/*
 * Produces a new random UUID as 32 hex characters by removing the four hyphens from Java's
 * standard 36-character form.
 */
using System;
using Java.Util;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AndroidUuidGenerator))]
namespace NewsApp.Droid
{
    public class AndroidUuidGenerator : IUuidGenerator
    {
        public AndroidUuidGenerator()
        {
        }

        public string New()
        {
            var uuid = UUID.RandomUUID();
            var uuidString = uuid.ToString().Replace("-", string.Empty);

            return uuidString;
        }
    }
}
