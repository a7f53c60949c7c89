/*
 * Requests one event by id from the API server, adding the device's screen size, lowercased OS
 * name, OS version and app version to the query, and deserializes the filtered response into
 * EventInfo.
 */
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using System;

namespace NewsApp
{
	public class EventService : IEventService
	{
		private readonly string _url;
		private readonly IHttpClient _httpClient = DependencyService.Get<IHttpClient>();
		public EventService()
		{
			_url = "ynaa=nh_event&nh_prefix=nh";
		}

		public async Task<EventInfo> GetEventInfo(int eventId)
		{
			EventInfo result;
			// Any failure in building the URL, sending the request, filtering or deserializing is
			// swallowed and reported as a null result.
			try
			{
				string server = App.Api.Server;

				string URL = string.Format("{0}?{1}&nh_id={2}&nh_b={3}&nh_h={4}&nh_pl={5}&nh_pv={6}&nh_d=x86_64&nh_av={7}",
         			server, _url, eventId, App.DeviceAppInfo.ScreenWidth, App.DeviceAppInfo.ScreenHeight, App.DeviceAppInfo.OsName.ToLower(), App.DeviceAppInfo.OsVersion, App.DeviceAppInfo.AppVersion);

				var response = Api.FilterResponse(await _httpClient.Get(URL));

				result = JsonConvert.DeserializeObject<EventRootObject>(response).Event;
			}
			catch
			{
				result = null;
			}
			return result;
		}
	}
}
