/*
 * Holds the path of one image for its view: Initialize copies it from the screen data and falls
 * back to an empty string when the data or its path is null.
 */
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Shows one image and its path.
/// </summary>
public class CSimpleImageViewModel : CMvvmBaseViewModel<CSimpleImageViewModelData>
{
    private string m_strPath = string.Empty;

    public CSimpleImageViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    public string Path
    {
        get => m_strPath;
        private set => SetProperty(ref m_strPath, value);
    }

    public override void Initialize(CSimpleImageViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        Path = oViewModelData?.Path ?? string.Empty;
    }

    /// <summary>
    /// Nothing on this screen is edited, so OnModified has nothing to save.
    /// </summary>
    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
