namespace NewsApp
{
    /// <summary>
    /// Maps the article view model's properties to platform setters, as EventRendererBase does for
    /// events; subclasses implement only how each value is shown.
    /// </summary>
    public abstract class ArticleRendererBase : RendereBase<ArticleInformationAsyncViewModel>
    {
        protected abstract void SetTitle();
        protected abstract void SetDate();
        protected abstract void setCategory();
        protected abstract void setAuthor();
        protected abstract void SetFeatureImage();
        protected abstract void SetImageCaption();
        protected abstract void SetImageCopyright();
        protected abstract void SetContent();
        protected abstract void SetPlay();
        protected abstract void StopSpeeking();
        protected abstract void SetMap();
        protected abstract void SetComments();
        protected abstract void SetContentVisibility();
        protected abstract void SetTextToSpeechVisibility();
        protected abstract void SetMapVisibility();
        protected abstract void SetCommentsVisibility();
        protected abstract void SetIsLoading();
        protected abstract void SetBottomContentIsLoading();
        protected abstract void SetRelatedPosts();
        protected abstract void SetRelatedPostsVisibility();

        /// <summary>
        /// Pushes every value once when the view model is attached; the loading state goes last.
        /// </summary>
        protected override void SetViewModelSpecific(ArticleInformationAsyncViewModel viewModel)
        {
            // SetPlay and StopSpeeking are not called here, so the play state reaches the view
            // only after the first IsPlay notification.
            SetTitle();
            setCategory();
            setAuthor();
            SetDate();
            SetFeatureImage();
            SetImageCaption();
            SetImageCopyright();
            SetContent();
            SetMap();
            SetComments();
            SetRelatedPosts();
            // The visibility flags are applied only after every content setter has run.
            SetContentVisibility();
            SetTextToSpeechVisibility();
            SetMapVisibility();
            SetCommentsVisibility();
            SetRelatedPostsVisibility();
            SetBottomContentIsLoading();
            SetIsLoading();
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            // Names come from GetPropertyName on lambda expressions, so renaming a view model
            // property keeps these comparisons in step; only the first matching branch runs.
            if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Title))
            {
                // Category and author have no branch of their own and refresh only when Title is
                // announced, so a view model that changes them must raise Title.
                SetTitle();
                setCategory();
                setAuthor();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Date))
            {
                SetDate();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.FeatureImage))
            {
                SetFeatureImage();
                SetImageCaption();
                SetImageCopyright();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Content))
            {
                SetContent();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsPlay))
            {
                // The page was left or came back: reading aloud stops and playing media restarts.
                StopSpeeking();
                SetPlay();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Map))
            {
                SetMap();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.Comments))
            {
                SetComments();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.RelatedPosts))
            {
                SetRelatedPosts();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsContentVisible))
            {
                // Text-to-speech visibility follows content visibility and has no notification of
                // its own.
                SetContentVisibility();
                SetTextToSpeechVisibility();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsMapVisible))
            {
                SetMapVisibility();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsCommentsVisible))
            {
                SetCommentsVisibility();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsRelatedPostsVisible))
            {
                SetRelatedPostsVisibility();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.IsLoading))
            {
                SetIsLoading();
            }
            else if (propertyName == ViewModelBase.GetPropertyName(() => ViewModel.BottomContentIsLoading))
            {
                SetBottomContentIsLoading();
            }
        }
    }
}
