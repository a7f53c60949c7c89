/*
 * Turns the server's flat comment list into top-level comments with replies nested one level below
 * them. AddCommentPage opens as a modal page, either for a new comment or for a reply to one
 * top-level comment. When that form reports Done, the modal closes and ReloadAsync fetches the
 * comments again and rebuilds the list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NewsApp.Navigation;

namespace NewsApp
{
    /// <summary>
    /// The comments under an article: top-level comments, each with the replies below it. Adding a
    /// comment or a reply opens AddCommentPage; once it is done the list is loaded again.
    /// </summary>
    public class CommentsViewModel : ViewModelBase
    {
        private readonly int _articleId;
        private readonly ApplicationNavigation _navigation;
        private readonly InformationPage _page;
        private List<CommentViewModel> _comments;
        private string _title;

        public CommentsViewModel(Comments comments, int articleId, ApplicationNavigation navigation, InformationPage page)
        {
            _articleId = articleId;
            _navigation = navigation;
            _page = page;
            // A null parent id means the form posts a top-level comment.
            AddCommentCommand = new DelegateCommand(() => ShowAddComment(null));
            SetComments(comments);
        }

        public string Title
        {
            get { return _title; }
            set { Set(ref _title, value); }
        }

        public List<CommentViewModel> Comments
        {
            get { return _comments; }
            set { Set(ref _comments, value); }
        }

        /// <summary>
        /// Opens the form for a new top-level comment.
        /// </summary>
        public ICommand AddCommentCommand { get; set; }

        /// <summary>
        /// Replies are put under their top-level comment; a reply to a reply goes under the same
        /// top-level comment.
        /// </summary>
        private void SetComments(Comments comments)
        {
            var all = comments?.Items ?? new List<Comment>();
            // Ids must be unique: ToDictionary throws on a duplicate id.
            var byId = all.ToDictionary(c => c.Id);
            var topLevel = new List<CommentViewModel>();
            var topById = new Dictionary<int, CommentViewModel>();
            // A comment counts as top-level when its ParentId is not among the loaded ids, for
            // example ParentId 0.
            foreach (var comment in all.Where(c => !byId.ContainsKey(c.ParentId)))
            {
                var vm = new CommentViewModel
                {
                    Id = comment.Id.ToString(),
                    Title = comment.Name,
                    Text = comment.Text,
                    Date = DateUtils.FormatDateAndTime(DateUtils.ToDateFromUnixTimestamp(comment.Date)),
                    Replies = new List<CommentReplyViewModel>()
                };
                // The lambda captures this comment's vm, so its reply form gets this comment's id.
                vm.AddCommentCommand = new DelegateCommand(() => ShowAddComment(vm.Id));
                topLevel.Add(vm);
                topById[comment.Id] = vm;
            }
            foreach (var reply in all.Where(c => byId.ContainsKey(c.ParentId)))
            {
                var root = reply;
                // Walks up the parents to the top-level comment. For example, 3 → 2 → 1 with
                // comment 1 having ParentId 0 puts reply 3 under comment 1. The id check stops on
                // a comment that names itself as parent.
                while (byId.ContainsKey(root.ParentId) && root.ParentId != root.Id)
                {
                    root = byId[root.ParentId];
                }
                CommentViewModel parent;
                // A reply whose chain does not end at a top-level comment is left out.
                if (topById.TryGetValue(root.Id, out parent))
                {
                    parent.Replies.Add(new CommentReplyViewModel
                    {
                        Title = reply.Name,
                        Text = reply.Text,
                        Date = DateUtils.FormatDateAndTime(DateUtils.ToDateFromUnixTimestamp(reply.Date))
                    });
                }
            }
            // The count in the title includes replies, not only top-level comments.
            Title = "Kommentare (" + all.Count + ")";
            Comments = topLevel;
        }

        private async void ShowAddComment(string parentCommentId)
        {
            var page = new AddCommentPage();
            var viewModel = new AddCommentViewModel(_articleId, parentCommentId, page);
            page.BindingContext = viewModel;
            viewModel.Cancel += async vm => await _navigation.PopModalAsync();
            viewModel.Done += async (vm, id) =>
            {
                await _navigation.PopModalAsync();
                // Closes the form before reloading, so the rebuilt list shows once the modal is
                // gone.
                await ReloadAsync();
            };
            await _navigation.PushModalAsync(page);
        }

        /// <summary>
        /// Loads the article's comments again from the server.
        /// </summary>
        public async Task ReloadAsync()
        {
            var comments = await App.Api.GetComments(_articleId);
            // A null result keeps the comments already shown.
            if (comments != null)
            {
                SetComments(comments);
            }
        }
    }
}
