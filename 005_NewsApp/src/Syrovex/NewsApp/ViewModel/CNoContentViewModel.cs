using System.Windows.Input;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Resources;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// A screen with nothing to show: title, message and a Retry that runs the caller's action.
/// </summary>
public class CNoContentViewModel : CMvvmBaseViewModel<CNoContentViewModelData>
{
    private string m_strNoContentTitle = string.Empty;
    private string m_strNoContentMessage = string.Empty;

    public CNoContentViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    public string NoContentTitle
    {
        get => m_strNoContentTitle;
        private set => SetProperty(ref m_strNoContentTitle, value);
    }

    public string NoContentMessage
    {
        get => m_strNoContentMessage;
        private set => SetProperty(ref m_strNoContentMessage, value);
    }

    public ICommand RetryCommand => new Command(() => ViewModelData?.Retry?.Invoke());

    /// <summary>
    /// Without own texts the live-news placeholder texts are shown.
    /// </summary>
    public override void Initialize(CNoContentViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        NoContentTitle = oViewModelData?.Title ?? Strings.CaptionLiveNewsNoContent;
        NoContentMessage = oViewModelData?.Message ?? Strings.LiveNewsNoContent;
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
