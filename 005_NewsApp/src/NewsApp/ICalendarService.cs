/*
 * Adds or removes calendar events and reports results through callbacks rather than tasks.
 */
using System;

namespace NewsApp
{
	public interface ICalendarService
	{
		void AddToCalendar(CalendarEventInfo info, Action<string, string> callback);

		void RemoveFromCalendar(string id, Action<string> callback);
	}
}
