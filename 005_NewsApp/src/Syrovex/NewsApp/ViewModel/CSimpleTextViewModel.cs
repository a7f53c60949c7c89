/*
 * Holds one text for an editor view: Initialize copies it from the screen data and falls back to
 * an empty string when the data or its content is null.
 */
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Shows a text (e.g. a debug log) in an editor.
/// </summary>
public class CSimpleTextViewModel : CMvvmBaseViewModel<CSimpleTextViewModelData>
{
    private string m_strContent = string.Empty;

    public CSimpleTextViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    public string Content
    {
        get => m_strContent;
        // The setter is public so the editor can write back, but IsModified is false and
        // OnModified is empty, so edits are not kept.
        set => SetProperty(ref m_strContent, value);
    }

    public override void Initialize(CSimpleTextViewModelData oViewModelData)
    {
        base.Initialize(oViewModelData);
        Content = oViewModelData?.Content ?? string.Empty;
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
