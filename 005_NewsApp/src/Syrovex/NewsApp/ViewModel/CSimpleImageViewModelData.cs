namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The image to show (path or address).
/// </summary>
public class CSimpleImageViewModelData : IViewModelBaseData
{
    public string Path { get; }

    public CSimpleImageViewModelData(string strPath)
    {
        Path = strPath;
    }
}
