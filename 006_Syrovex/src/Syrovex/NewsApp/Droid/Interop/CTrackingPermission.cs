using Syrovex.NewsApp.Interop;
using System;

namespace Syrovex.NewsApp.Droid.Interop
{
    public class CTrackingPermission : ITrackingPermission
    {
        /// <summary>
        /// Android has no tracking authorization prompt, so the status is always granted.
        /// </summary>
        public TrackingPermissionStatus TrackingPermissionStatus => TrackingPermissionStatus.Granted;

        public void RequestTrackingPermission(Action<TrackingPermissionStatus> OnCompletion)
        {
            // Completes synchronously with that fixed status; the callback must not be null.
            OnCompletion(this.TrackingPermissionStatus);
        }
    }
}
