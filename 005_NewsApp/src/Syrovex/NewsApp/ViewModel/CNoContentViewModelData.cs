using System;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// What the placeholder says, whether it stands for personal (my topics) content, and what Retry
/// does.
/// </summary>
public class CNoContentViewModelData : IViewModelBaseData
{
    public bool Personal { get; }
    public string Title { get; }
    public string Message { get; }
    public Action Retry { get; }

    public CNoContentViewModelData(bool bPersonal, string strTitle, string strMessage, Action dRetry)
    {
        Personal = bPersonal;
        Title = strTitle;
        Message = strMessage;
        Retry = dRetry;
    }
}
