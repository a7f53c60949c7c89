using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// A locality, section or internet tag the user can choose as of interest (server JSON {Id, Name,
/// Checked}).
/// </summary>
public class CPersonalizationItem : CObservable
{
    private bool m_bChecked;

    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public bool Checked
    {
        get => m_bChecked;
        set => SetProperty(ref m_bChecked, value);
    }
}
