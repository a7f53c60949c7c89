/*
 * Loads an event's info asynchronously by its id.
 */
using System.Threading.Tasks;

namespace NewsApp
{
	public interface IEventService
	{
		Task<EventInfo> GetEventInfo(int eventId);
	}
}
