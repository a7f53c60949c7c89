namespace NewsApp
{
    /// <summary>
    /// A child of the "puzzleImage" node: the address of today's puzzle picture.
    /// </summary>
    public class puzzleImage
    {
        public string puzzleUrl { get; set; }
    }
}
