/*
 * Requests and reports tracking permission using a four-value status.
 */
using System;

namespace Syrovex.NewsApp.Interop
{
    public enum TrackingPermissionStatus
    {
        Granted,
        Denied,
        NotDetermined,
        Restricted
    }

    public interface ITrackingPermission
    {
        /// <summary>
        /// The request answers through a callback; the property below reads the current status
        /// without asking.
        /// </summary>
        void RequestTrackingPermission(Action<TrackingPermissionStatus> OnCompletion);
        TrackingPermissionStatus TrackingPermissionStatus
        {
            get;
        }
    }
}
