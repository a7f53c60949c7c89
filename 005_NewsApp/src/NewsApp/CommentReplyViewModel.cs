namespace NewsApp
{
    /// <summary>
    /// A reply shown under a comment.
    /// </summary>
    public class CommentReplyViewModel : ViewModelBase
    {
        public string Title { get; set; }

        public string Text { get; set; }

        public string Date { get; set; }

        public string Image { get; set; }

        public bool IsNoImage
        {
            get { return string.IsNullOrEmpty(Image); }
        }
    }
}
