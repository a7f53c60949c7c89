namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Which debug information to list: database rows or files.
/// </summary>
public class CDebugDbInfoViewModelData : IViewModelBaseData
{
    public DebugInfoType InfoType { get; }

    public CDebugDbInfoViewModelData(DebugInfoType eInfoType)
    {
        InfoType = eInfoType;
    }
}
