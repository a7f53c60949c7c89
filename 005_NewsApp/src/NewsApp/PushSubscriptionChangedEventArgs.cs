/*
 * Event data carrying a category id and whether it is subscribed.
 */
using System;

namespace NewsApp
{
    public class PushSubscriptionChangedEventArgs : EventArgs
    {
        public int CategoryId { get; set; }

        public bool IsSubscribed { get; set; }
    }
}
