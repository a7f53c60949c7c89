/*
 * Plain data holder with four settable string properties and no logic or validation; each starts
 * as null.
 */
namespace NewsApp
{
    public class ShortiesStory
    {

        public string fullText { get; set; }

        public string halfText { get; set; }

        public string index { get; set; }

        public string lang { get; set; }
    }
}
