/*
 * Builds Countly query strings for session begin, session end and single events, and sends them as
 * fire-and-forget GET requests to the server's "/i" endpoint. OnStart and OnStop pair up through
 * the stored start time. Whether anything is sent is decided on each send, from App.Config.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace NewsApp
{
    /// <summary>
    /// Reports sessions, opened pushes and shares to the Countly statistics server named in the
    /// config (CountlyServer, CountlyAppKey), when CountlyIsActive is set. Sending never throws.
    /// </summary>
    public class Countly
    {
        private readonly IHttpClient _http;
        private readonly IDeviceAppInfoProvider _deviceInfoProvider;
        /// <summary>
        /// A null value means no session is open.
        /// </summary>
        private DateTime? _sessionStart;

        public Countly(IHttpClient http, IDeviceAppInfoProvider deviceInfoProvider)
        {
            _http = http;
            _deviceInfoProvider = deviceInfoProvider;
        }

        public void OnStart()
        {
            // A second start without a stop is ignored, so the first start time is kept.
            if (_sessionStart != null)
            {
                return;
            }
            _sessionStart = DateTime.UtcNow;
            var info = _deviceInfoProvider.GetInfo();
            var metrics = JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "_os", info.OsName },
                { "_os_version", info.OsVersion },
                { "_device", info.DeviceName },
                { "_resolution", info.ScreenWidth + "x" + info.ScreenHeight },
                { "_app_version", info.AppVersion },
                { "_locale", info.Locale }
            });
            Send("begin_session=1&metrics=" + Uri.EscapeDataString(metrics));
        }

        public void OnStop()
        {
            if (_sessionStart == null)
            {
                return;
            }
            // The duration is cut to whole seconds; 90.7 seconds gives 90.
            var duration = (int)(DateTime.UtcNow - _sessionStart.Value).TotalSeconds;
            _sessionStart = null;
            // Clearing the start time first means a second stop sends nothing.
            Send("end_session=1&session_duration=" + duration);
        }

        public void CountPush(string type, string title)
        {
            CountEvent("push", new Dictionary<string, string> { { "type", type }, { "title", title } });
        }

        public void CountSharing(string target, string subject)
        {
            CountEvent("sharing", new Dictionary<string, string> { { "target", target }, { "subject", subject } });
        }

        private void CountEvent(string key, Dictionary<string, string> segmentation)
        {
            // Each call sends a one-element event array with count 1.
            var events = JsonConvert.SerializeObject(new[]
            {
                new Dictionary<string, object> { { "key", key }, { "count", 1 }, { "segmentation", segmentation } }
            });
            Send("events=" + Uri.EscapeDataString(events));
        }

        /// <summary>
        /// async void: callers do not wait for the request and never see its result.
        /// </summary>
        private async void Send(string query)
        {
            var config = App.Config;
            // If the config is missing, turned off, has no server, or there is no HTTP client, the
            // call returns quietly.
            if (config == null || !config.CountlyIsActive || string.IsNullOrEmpty(config.CountlyServer) || _http == null)
            {
                return;
            }
            var url = string.Format("{0}/i?app_key={1}&device_id={2}&{3}",
                config.CountlyServer.TrimEnd('/'),
                Uri.EscapeDataString(config.CountlyAppKey ?? string.Empty),
                Uri.EscapeDataString(App.Storage?.AppSettings.Uuid ?? string.Empty),
                query);
            // Any exception from the request is caught and dropped.
            try
            {
                await _http.Get(url);
            }
            catch (Exception)
            {
            }
        }
    }
}
