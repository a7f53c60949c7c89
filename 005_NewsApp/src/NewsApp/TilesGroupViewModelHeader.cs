namespace NewsApp
{
    /// <summary>
    /// The header above a group of tiles: an empty gap or a title row.
    /// </summary>
    public class TilesGroupViewModelHeader
    {
        public enum TileGroupHeaderType
        {
            Space,
            Title,
            HeaderSpaced = Space,
            HeaderTitled = Title,
        }

        public string Title { get; set; }

        public TileGroupHeaderType Type { get; set; }
    }
}
