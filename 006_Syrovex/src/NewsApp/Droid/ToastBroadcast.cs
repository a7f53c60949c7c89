/*
 * Handles a broadcast by posting a news notification, but only when this app has nothing already
 * showing. The intent's "noti" extra picks one RSS feed. The newest item's title, description,
 * image URL and link are taken and packed into an extra on an intent that opens splashActivity
 * when the notification is tapped. The image is downloaded through GetImageStream and shown as a
 * big picture, with the description as summary text. An exception thrown before Notify stops the
 * notification and goes to App.PostLog.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.Core.App;
using Android.Views;
using Android.Widget;
using CodeHollow.FeedReader;
using NewsApp.General1;
using Org.Json;
using Xamarin.Forms;
using static Android.App.NotificationManager;
using Debug = System.Diagnostics.Debug;
using PowerManager = Android.OS.PowerManager;

namespace NewsApp.Droid
{
    /// <summary>
    /// No intent filter is declared, so this receiver is reached by intents that name the class
    /// explicitly.
    /// </summary>
    [BroadcastReceiver]
    public class ToastBroadcast : BroadcastReceiver
    {
        /// <summary>
        /// Because the method is async void, it returns to Android at the first await, so the feed
        /// fetch and image download run on after the broadcast counts as handled.
        /// </summary>
        public async override void OnReceive(Context context, Intent intent)
        {
            try
            {
                var notificationManager = (NotificationManager)Android.App.Application.Context.GetSystemService(Context.NotificationService);

                var data = notificationManager.GetActiveNotifications();

                // GetActiveNotifications lists only this app's notifications, so a new one is
                // posted only when none of its earlier ones is still showing.
                if (data.Count() <= 0)
                {
                    // A null Extras bundle throws here and lands in the catch. A code that matches
                    // no case leaves all four strings empty, and execution still goes on to build
                    // the notification.
                    var chosenlang = intent.Extras.GetString("noti");


                    string title = "";
                    string des = "";
                    string image = "";
                    string link = "";
                    var PageInformation = new ObservableCollection<Article>();

                    switch (chosenlang)
                    {
                        case "en":

                            Feed feeds = await FeedReader.ReadAsync("https://www.oneindia.com/rss/news-fb.xml", true);

                            var feedzen = feeds.Items.ToList();
                            // Index 0 is the first item the feed lists. An empty feed throws
                            // ArgumentOutOfRangeException, which the outer catch absorbs.
                            title = feedzen.ToList()[0].Title;
                            des = feedzen.ToList()[0].Description;
                            // The image comes from the raw XML of the item: the url attribute of
                            // the last descendant whose local name contains "enclosure". Last
                            // throws if there is no such element, and a missing url attribute
                            // throws on .Value.
                            image = feedzen.ToList()[0].SpecificItem.Element.Descendants().Where(x => x.Name.LocalName.Contains("enclosure"))
                     .Last().Attribute("url").Value;
                            link = feedzen.ToList()[0].Link;
                            break;
                        case "te":
                            // This case and the cases after it repeat the first case against a
                            // different feed. Only the "mt" case reads its image differently.
                            Feed feedte = await FeedReader.ReadAsync("https://telugu.oneindia.com/rss/telugu-news-fb.xml", true);

                            var feedzte = feedte.Items.ToList();
                            title = feedzte.ToList()[0].Title;
                            des = feedzte.ToList()[0].Description;
                            image = feedzte.ToList()[0].SpecificItem.Element.Descendants().Where(x => x.Name.LocalName.Contains("enclosure"))
                                .Last().Attribute("url").Value;
                            link = feedzte.ToList()[0].Link;
                            break;
                        case "ta":

                            Feed feedta = await FeedReader.ReadAsync("https://tamil.oneindia.com/rss/tamil-news-fb.xml", true);

                            var feedzta = feedta.Items.ToList();
                            title = feedzta.ToList()[0].Title;
                            des = feedzta.ToList()[0].Description;
                            image = feedzta.ToList()[0].SpecificItem.Element.Descendants().Where(x => x.Name.LocalName.Contains("enclosure"))
                                .Last().Attribute("url").Value;
                            link = feedzta.ToList()[0].Link;
                            break;
                        case "ma":

                            Feed feedma = await FeedReader.ReadAsync("https://malayalam.oneindia.com/rss/malayalam-fb.xml", true);

                            var feedzma = feedma.Items.ToList();
                            title = feedzma.ToList()[0].Title;
                            des = feedzma.ToList()[0].Description;
                            image = feedzma.ToList()[0].SpecificItem.Element.Descendants()
                                .Where(x => x.Name.LocalName.Contains("enclosure"))
                                .Last().Attribute("url").Value;
                            link = feedzma.ToList()[0].Link;
                            break;
                        case "ba":

                            Feed feedba = await FeedReader.ReadAsync("https://bengali.oneindia.com/rss/news-fb.xml", true);

                            var feedzba = feedba.Items.ToList();
                            title = feedzba.ToList()[0].Title;
                            des = feedzba.ToList()[0].Description;
                            image = feedzba.ToList()[0].SpecificItem.Element.Descendants()
                                .Where(x => x.Name.LocalName.Contains("enclosure"))
                                .Last().Attribute("url").Value;
                            link = feedzba.ToList()[0].Link;
                            break;
                        case "gu":
                            Feed feedgu = await FeedReader.ReadAsync("https://gujarati.oneindia.com/rss/gujarati-news-fb.xml", true);

                            var feedzgu = feedgu.Items.ToList();
                            title = feedzgu.ToList()[0].Title;
                            des = feedzgu.ToList()[0].Description;
                            image = feedzgu.ToList()[0].SpecificItem.Element.Descendants()
                                .Where(x => x.Name.LocalName.Contains("enclosure"))
                                .Last().Attribute("url").Value;
                            link = feedzgu.ToList()[0].Link;
                            break;
                        case "ka":

                            Feed feedka = await FeedReader.ReadAsync("https://kannada.oneindia.com/rss/kannada-fb.xml", true);

                            var feedzka = feedka.Items.ToList();
                            title = feedzka.ToList()[0].Title;
                            des = feedzka.ToList()[0].Description;
                            image = feedzka.ToList()[0].SpecificItem.Element.Descendants()
                                .Where(x => x.Name.LocalName.Contains("enclosure"))
                                .Last().Attribute("url").Value;
                            link = feedzka.ToList()[0].Link;
                            break;
                        case "hi":

                            Feed feedhi = await FeedReader.ReadAsync("https://hindi.oneindia.com/rss/hindi-news-fb.xml",
                                true);

                            var feedzhi = feedhi.Items.ToList();
                            title = feedzhi.ToList()[0].Title;
                            des = feedzhi.ToList()[0].Description;
                            image = feedzhi.ToList()[0].SpecificItem.Element.Descendants()
                                .Where(x => x.Name.LocalName.Contains("enclosure"))
                                .Last().Attribute("url").Value;
                            link = feedzhi.ToList()[0].Link;
                            break;
                        case "mt":
                            Feed feedmt = await FeedReader.ReadAsync("https://lokmat.news18.com/rss/news.xml", true);

                            var feedzmt = feedmt.Items.ToList();
                            title = feedzmt.ToList()[0].Title;
                            des = feedzmt.ToList()[0].Description;
                            System.Text.RegularExpressions.Regex regx =
                                new System.Text.RegularExpressions.Regex(
                                    "\\b(?:https?://|www\\.)\\S+\\b",
                                    System.Text.RegularExpressions.RegexOptions.Compiled |
                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                            string text = feedzmt.ToList()[0].Description;
                            System.Text.RegularExpressions.MatchCollection matches = regx.Matches(text);
                            // With no URL in the description, matches[0] throws and no
                            // notification is posted.
                            image = matches[0].Value;
                            link = feedzmt.ToList()[0].Link;
                            break;
                        case "od":
                            Feed feedod = await FeedReader.ReadAsync("https://odia.oneindia.com/rss/odia-odisha-fb.xml",
                                true);

                            var feedzod = feedod.Items.ToList();
                            title = feedzod.ToList()[0].Title;
                            des = feedzod.ToList()[0].Description;
                            image = feedzod.ToList()[0].SpecificItem.Element.Descendants()
                                .Where(x => x.Name.LocalName.Contains("enclosure"))
                                .Last().Attribute("url").Value;
                            link = feedzod.ToList()[0].Link;
                            break;
                    }

                    // Notification channels exist only from API 26. The id "Shorties News" must
                    // equal the channel id passed to the builder below. Re-creating a channel with
                    // the same id on each broadcast does not add a second channel.
                    if ((int)Build.VERSION.SdkInt >= 26)
                    {
                        var channel = new NotificationChannel("Shorties News", "News Channel", NotificationImportance.Default)
                        {
                            Description = "Shorties News"
                        };
                        channel.EnableLights(true);
                        channel.LightColor = Android.Graphics.Color.Red; channel.SetVibrationPattern(new long[] { 0 });
                        notificationManager.CreateNotificationChannel(channel);
                    }

                    Intent resultIntent = new Intent(Android.App.Application.Context, typeof(splashActivity));
                    // The four values are joined with backticks, e.g. "T`D`img`lnk", so the reader
                    // of this extra must split on the same character. A backtick inside the title
                    // or description would shift the fields.
                    resultIntent.PutExtra("title", title + "`" + des + "`" + image + "`" + link);

                    var rnd = new Random();
                    // A random request code from 0 to 9999 gives each PendingIntent its own
                    // identity, so UpdateCurrent does not overwrite the extras of an earlier
                    // notification's intent unless two draws collide.
                    var val = rnd.Next(0, 10000);

                    // UpdateCurrent without Immutable or Mutable is rejected by PendingIntent on
                    // Android 12 and later.
                    PendingIntent pendingIntent = PendingIntent.GetActivity(Android.App.Application.Context, val,
                        resultIntent, PendingIntentFlags.UpdateCurrent);

                    var notificationBuilder = new NotificationCompat.Builder(Android.App.Application.Context, "Shorties News");
                    // SetDefaults(All) uses the default sound, vibration and lights. SetWhen takes
                    // Unix milliseconds, matching the value computed here. AutoCancel removes the
                    // notification once it is tapped.
                    notificationBuilder.SetAutoCancel(true).SetContentIntent(pendingIntent).SetDefaults((int)NotificationDefaults.All)
                        .SetWhen(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
                        .SetSmallIcon(Resource.Mipmap.appicon).SetContentTitle(title).SetContentInfo("Shorties News");


                    NotificationCompat.BigPictureStyle picStyle = new NotificationCompat.BigPictureStyle();
                    // GetImageStream returns null when the download fails, and that null is passed
                    // straight to the bitmap decoder.
                    var stream = await GetImageStream(image);
                    picStyle.BigPicture(await Android.Graphics.BitmapFactory.DecodeStreamAsync(stream));
                    picStyle.SetSummaryText(des);
                    notificationBuilder.SetStyle(picStyle);
                    // A fresh random id makes this Notify call post a new notification instead of
                    // replacing one that has the same id.
                    notificationManager.Notify(new Random().Next(), notificationBuilder.Build());
                }





            }


            catch (Exception e)
            {
                // Only the stack trace is logged, with an empty second argument, and the
                // exception's message is not recorded.
                App.PostLog(e.StackTrace, "");
            }
        }

        /// <summary>
        /// Creates a new HttpClient on each call and returns the response stream without buffering
        /// it. A malformed URL, a network error or a non-success status makes it return null
        /// instead of throwing.
        /// </summary>
        public async Task<System.IO.Stream> GetImageStream(string url)
        {
            try
            {
                System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                var stream = await client.GetStreamAsync(url);

                return stream;
            }
            catch (Exception e)
            {
                return null;
            }
        }
    }
}
