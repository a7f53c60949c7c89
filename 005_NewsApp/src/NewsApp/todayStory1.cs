/*
 * Plain data holder with three settable string properties and no behavior.
 */
namespace NewsApp
{
    public class todayStory1
    {
        public string fullText { get; set; }

        public string halfText { get; set; }

        public string index { get; set; }
    }
}
