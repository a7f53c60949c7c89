namespace NewsApp.Model
{
    /// <summary>
    /// A live TV channel: its name, its logo file and the address of its stream page.
    /// </summary>
    public class LiveTV
    {
        public string Title { get; set; }
        public string VideoIcon { get; set; }
        public string VideoUrl { get; set; }
    }
}
