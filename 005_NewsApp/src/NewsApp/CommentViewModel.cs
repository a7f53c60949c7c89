using System.Collections.Generic;
using System.Windows.Input;

namespace NewsApp
{
    /// <summary>
    /// A top-level comment with its replies; AddCommentCommand opens the form for a reply to it.
    /// </summary>
    public class CommentViewModel : CommentReplyViewModel
    {
        public string Id { get; set; }

        public List<CommentReplyViewModel> Replies { get; set; }

        public ICommand AddCommentCommand { get; set; }
    }
}
