/*
 * Holds the details of one calendar entry: title, description, place, start and end times, and an
 * all-day flag.
 */
using System;

namespace NewsApp
{
    public class CalendarEventInfo
    {
        public CalendarEventInfo()
        {
        }

        public string Title { get; set; }

        public string Description { get; set; }

        public string Location { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool IsAllDay { get; set; }
    }
}
