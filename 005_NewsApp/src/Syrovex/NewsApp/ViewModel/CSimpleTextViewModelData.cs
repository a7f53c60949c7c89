namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The text to show.
/// </summary>
public class CSimpleTextViewModelData : IViewModelBaseData
{
    public string Content { get; }

    public CSimpleTextViewModelData(string strContent)
    {
        Content = strContent;
    }
}
