namespace NewsApp
{
    /// <summary>
    /// A story card of OrderedList.
    /// </summary>
    public class ClassFeed
    {
        public string LongText { get; set; }
        public int Priority { get; set; }
        public bool Visibility { get; set; }
    }
}
