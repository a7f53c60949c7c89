/*
 * Hands an email to the mail app the user picks by starting a send intent with the recipient, an
 * optional copy address, the subject and the body. A null recipient makes it return without doing
 * anything.
 */
using Syrovex.NewsApp.Interop;
using Android.Content;
using Android.App;

namespace Syrovex.NewsApp.Droid.Interop
{
    public class CMailSenderDroid : IMailSender
    {
        /// <summary>
        /// Send
        /// </summary>
        /// <param name="strTo"></param>
        /// <param name="strCc"></param>
        /// <param name="strSubject"></param>
        /// <param name="strBody"></param>
        public void Send(string strTo, string strCc, string strSubject, string strBody)
        {
            if (strTo is null)
            {
                return;
            }

            Intent oIntent = new Intent(Intent.ActionSend);
            // NewTask is required because the activity is started from the application context,
            // not from an activity.
            oIntent.SetFlags(ActivityFlags.NewTask);
            oIntent.PutExtra(Intent.ExtraEmail, new string[] { strTo });

            if (!string.IsNullOrWhiteSpace(strCc))
            {
                oIntent.PutExtra(Intent.ExtraCc, new string[] { strCc });
            }

            oIntent.PutExtra(Intent.ExtraSubject, strSubject);
            oIntent.PutExtra(Intent.ExtraText, strBody);
            oIntent.PutExtra(Intent.ExtraHtmlText, true);
            // The message/rfc822 type limits the chooser to apps that handle email.
            oIntent.SetType("message/rfc822");
            Application.Context.StartActivity(oIntent);
        }
    }
}
