/*
 * Writes and deletes Android calendar events through the content resolver of the activity that was
 * current at construction. AddToCalendar puts the event into the first calendar the user can write
 * to and passes the new event id to the callback. RemoveFromCalendar deletes the event by that id.
 * If either step throws for any reason, the callback is not called and the calendar read and write
 * permissions are requested instead, with RequestCalendarId as the request code.
 */
using System;

using Android.App;
using Android.Content;
using Android.Net;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Java.Util;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(NewsApp.Droid.AndroidCalendarService))]
namespace NewsApp.Droid
{
    public class AndroidCalendarService : ICalendarService
    {
        /// <summary>
        /// Used as the permission request code.
        /// </summary>
        public const int RequestCalendarId = 1;
        readonly Activity _activity;
        readonly string[] PermissionsCalendar = { Android.Manifest.Permission.ReadCalendar, Android.Manifest.Permission.WriteCalendar };

        public AndroidCalendarService()
        {
            _activity = Forms.Context as Activity;
        }

        public void AddToCalendar(CalendarEventInfo info, Action<string, string> callback)
        {
            var values = new ContentValues();
            values.Put(CalendarContract.Events.InterfaceConsts.Title, info.Title);
            values.Put(CalendarContract.Events.InterfaceConsts.EventLocation, info.Location);
            values.Put(CalendarContract.Events.InterfaceConsts.Description, info.Description);
            values.Put(CalendarContract.Events.InterfaceConsts.EventTimezone, Java.Util.TimeZone.Default.ID);
            // The calendar provider stores start and end times as milliseconds since the epoch,
            // hence the scaling by 1000.
            values.Put(CalendarContract.Events.InterfaceConsts.Dtstart, DateUtils.ToUnixTimestamp(info.StartTime) * 1000);
            values.Put(CalendarContract.Events.InterfaceConsts.Dtend, DateUtils.ToUnixTimestamp(info.EndTime) * 1000);
            values.Put(CalendarContract.Events.InterfaceConsts.AllDay, info.IsAllDay);

            string eventId = string.Empty;
            try
            {
                // This runs inside the try, so a missing writable calendar also ends in the
                // permission request.
                values.Put(CalendarContract.Events.InterfaceConsts.CalendarId, GetWritableCalendarId());
                var uri = _activity.ContentResolver.Insert(CalendarContract.Events.ContentUri, values);
                // The inserted row's URI ends in its id, so .../events/57 gives "57", which
                // RemoveFromCalendar parses back.
                eventId = uri.LastPathSegment;
                callback.Invoke(eventId, null);
            }
            catch { ActivityCompat.RequestPermissions(_activity, PermissionsCalendar, RequestCalendarId); }
        }

        private long GetWritableCalendarId()
        {
            string[] projection = { CalendarContract.Calendars.InterfaceConsts.Id };
            // Keeps only calendars at contributor access level or higher; the first match is used.
            string selection = CalendarContract.Calendars.InterfaceConsts.CalendarAccessLevel + " >= " + (int)CalendarAccess.AccessContributor;
            using (var cursor = _activity.ContentResolver.Query(CalendarContract.Calendars.ContentUri, projection, selection, null, null))
            {
                if (cursor != null && cursor.MoveToFirst())
                    return cursor.GetLong(0);
            }
            throw new InvalidOperationException("No writable calendar available.");
        }

        public void RemoveFromCalendar(string id, Action<string> callback)
        {
            try
            {
                // A non-numeric id makes long.Parse throw, which also ends in the permission
                // request.
                Android.Net.Uri eventUri = ContentUris.WithAppendedId(CalendarContract.Events.ContentUri, long.Parse(id));
                _activity.ContentResolver.Delete(eventUri, null, null);
                callback.Invoke(null);
            }
            catch { ActivityCompat.RequestPermissions(_activity, PermissionsCalendar, RequestCalendarId); }
        }
    }
}
