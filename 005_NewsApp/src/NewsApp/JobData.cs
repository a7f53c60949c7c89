using System;

namespace NewsApp
{
    /// <summary>
    /// An entry of the government services feed shown by JobsPage.
    /// </summary>
    public class JobData
    {
        public DateTime? date { get; set; }
        public string description { get; set; }
        public string title { get; set; }
        public string link { get; set; }
        public string category { get; set; }
    }
}
