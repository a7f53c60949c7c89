/*
 * Top-level JSON wrapper whose Pushes property holds the push history page.
 */
using Newtonsoft.Json;

namespace NewsApp
{
    public class PushHistoryRootObject
    {
        public PushHistoryRootObject()
        {
        }

        public PushHistories Pushes { get; set; }
    }
}
