/*
 * Stores a map from event id to calendar entry id, kept as JSON by the base storage class. Each
 * call reads the whole map, changes it, and writes it back.
 */
using System.Collections.Generic;

namespace NewsApp
{
    public class EventsInCalendarStorage : PropertiesJsonStorage<Dictionary<int, string>>
    {
        public EventsInCalendarStorage()
        {
        }

        public void Add(int id, string calendarId)
        {
            var storage = GetStorage();

            // Dictionary.Add throws on an id that is already stored, so the map is not written
            // back in that case.
            storage.Add(id, calendarId);

            UpdateStorage(storage);
        }

        public void Remove(int id)
        {
            var storage = GetStorage();

            // Removing an id that is not there changes nothing, but the map is still written back.
            storage.Remove(id);

            UpdateStorage(storage);
        }

        public Dictionary<int, string> InCalendar()
        {
            return GetStorage();
        }
    }
}
