namespace NewsApp.Model
{
    /// <summary>
    /// A tile of the Shorties menu; id stays the same in every language.
    /// </summary>
    public class MenuData
    {
        public int id { get; set; }
        public string CategoryName { get; set; }
        public string HeroColor { get; set; }
        public string ImageUrl { get; set; }
        public bool IsFeatured { get; set; }
    }
}
