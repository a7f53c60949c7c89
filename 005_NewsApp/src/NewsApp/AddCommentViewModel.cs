/*
 * AddCommentViewModel backs a page that posts a comment on an article, or a reply to an earlier
 * comment. The constructor picks the comment type from whether a parent id was given and wires the
 * two commands. DoneCommand checks email, name and text, shows an alert for a failed check, and
 * otherwise calls App.Api while IsInProgress is true; Done is raised only after a successful
 * submit. Email and Name read and write App.Storage.AddComment directly, so they are shared
 * through that storage object, while Text lives only in this view model.
 */
using Newtonsoft.Json.Linq;
using NewsApp.Common;
using NewsApp.Resources;
using NewsApp.Services.IApi;
using NewsApp.Services.Model.Request;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// 发表评论页面数据绑定
    /// </summary>
    public class AddCommentViewModel : ViewModelBase
    {
        private readonly Page _page;
        private readonly string _parentCommentId;
        private readonly int _articleId;

        /// <summary>
        /// 取消发表评论
        /// </summary>
        public event Action<AddCommentViewModel> Cancel = vm => { };
        /// <summary>
        /// 发表评论成功
        /// </summary>
        public event Action<AddCommentViewModel, string> Done = (vm, id) => { };
        public AddCommentViewModel(int articleId, string parentCommentId, Page page)
        {
            _articleId = articleId;
            _parentCommentId = parentCommentId;
            _page = page;

            // A null or empty parent id means a top-level comment, so "" gives Comment and "42"
            // gives Reply.
            CommentType = string.IsNullOrEmpty(parentCommentId) ? CommentType.Comment : CommentType.Reply;
            DoneCommand = new DelegateCommand(async () => await DoneCommandExecute());
            CancelCommand = new DelegateCommand(CancelCommandExecute);
        }

        /// <summary>
        /// 取消此次评论
        /// </summary>
        public System.Windows.Input.ICommand CancelCommand { get; set; }
        /// <summary>
        /// 完成评论
        /// </summary>
        public System.Windows.Input.ICommand DoneCommand { get; set; }

        /// <summary>
        /// 邮箱地址
        /// </summary>
        public string Email
        {
            get
            {
                // Email and Name raise no change notification of their own, unlike IsInProgress,
                // which goes through Set.
                return App.Storage.AddComment.Email;
            }
            set
            {
                App.Storage.AddComment.Email = value;
            }
        }

        /// <summary>
        /// 评论名称
        /// </summary>
        public string Name
        {
            get
            {
                return App.Storage.AddComment.Name;
            }
            set
            {
                App.Storage.AddComment.Name = value;
            }
        }
        /// <summary>
        /// 评论内容
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 评论类型
        /// </summary>
        public CommentType CommentType { get; set; }

        #region 绑定状态

        private bool _isInProgress;
        /// <summary>
        /// 是否在处理中
        /// </summary>
        public bool IsInProgress
        {
            get { return _isInProgress; }
            set { Set(ref _isInProgress, value); }
        }

        #endregion


        /// <summary>
        /// 处理评论提交
        /// </summary>
        /// <returns></returns>
        private Task DoneCommandExecute()
        {
            // The whitespace test runs first, so CheckEmail is never called with a null Email;
            // Regex.IsMatch throws on null input.
            if (string.IsNullOrWhiteSpace(Email) || !CheckEmail())
            {
                return _page.DisplayAlert(ApplicationLanguage.Tip, ApplicationLanguage.TheEmailAddressIsNotCorrect, "OK");
            }

            if (string.IsNullOrWhiteSpace(Name))
            {
                return _page.DisplayAlert(ApplicationLanguage.Tip, ApplicationLanguage.PleaseEnterYourName, "OK");
            }
            // The checks run in a fixed order and each returns at once, so only the first failing
            // field is reported.
            if (string.IsNullOrWhiteSpace(Text))
            {
                return _page.DisplayAlert(ApplicationLanguage.Tip, ApplicationLanguage.PleaseEnterYourComment, "OK");
            }

            // Returning this task lets the command's await cover the request and its alert, not
            // just the validation.
            return AddComment();

        }
        /// <summary>
        /// 发表评论
        /// </summary>
        /// <returns></returns>
        private async Task AddComment()
        {
            // IsInProgress is set back to false once the request returns, before any alert is
            // shown.
            IsInProgress = true;
            AddCommentResponse response =await App.Api.AddComment(Text, Email, Name, _articleId, _parentCommentId);//进行请求
            IsInProgress = false;
            // Any code other than NoError shows the server message and returns early, so Done is
            // not raised; on success the response's Status text is shown instead.
            if (response.Error.Code!= ErrorCode.NoError)
            {
                await _page.DisplayAlert(ApplicationLanguage.Tip, response.Error.Message, "OK");
                return;
            }
            else
            {
                await _page.DisplayAlert(ApplicationLanguage.Tip, response.Status, "OK");
            }
            // Done is raised only after a successful submit; the id passed is the parent comment
            // id, which is empty or null for a top-level comment.
            Done(this, _parentCommentId);
        }

        /// <summary>
        /// 取消发表评论
        /// </summary>
        private void CancelCommandExecute()
        {
            // Cancel and Done both start with an empty handler, so raising them works even when
            // nothing has subscribed.
            Cancel(this);
        }


        /// <summary>
        /// 验证邮箱是否合法
        /// </summary>
        /// <returns></returns>
        private bool CheckEmail()
        {
            return System.Text.RegularExpressions.Regex.IsMatch(Email, @"[A-Z0-9a-z._%+-]+@[A-Za-z0-9.-]+\.[A-Za-z]{2,6}");
        }

    }
}
