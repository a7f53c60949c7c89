/*
 * Lists the web views' cookies grouped by domain, using the cookie tool obtained from the
 * dependency service. The list loads on initialization and again on each refresh command.
 * IsRefreshing stays set until the tool's callback delivers the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Syrovex.NewsApp.Interop;
using Syrovex.NewsApp.MVVM;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// Debug: the web views' cookies, one group per domain, read through the platform cookie tool.
/// </summary>
public class CDebugCookieViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    /// <summary>
    /// The cookies of one domain.
    /// </summary>
    public class CCookieGroup : List<string>
    {
        public string Title { get; }

        public CCookieGroup(string strTitle, IEnumerable<string> oCookies) : base(oCookies ?? Enumerable.Empty<string>())
        {
            Title = strTitle;
        }
    }

    private List<CCookieGroup> m_oCookies = new();

    public CDebugCookieViewModel(IPresenter oPresenter) : base(oPresenter)
    {
    }

    public string Title => "Cookies";

    public List<CCookieGroup> Cookies
    {
        get => m_oCookies;
        private set => SetProperty(ref m_oCookies, value);
    }

    public ICommand RefreshCommand => new Command(LoadCookies);

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        LoadCookies();
    }

    private void LoadCookies()
    {
        ICookieTool oCookieTool = DependencyService.Get<ICookieTool>();
        // Without a registered cookie tool nothing loads, and IsRefreshing is left as it was.
        if (oCookieTool == null)
            return;
        IsRefreshing = true;
        oCookieTool.GetCookieDebugInfoAsync(dctCookies =>
        {
            // Each dictionary entry becomes one group titled by its key; a null answer gives no
            // groups, and a null cookie list gives an empty group.
            Cookies = (dctCookies ?? new Dictionary<string, List<string>>()).Select(oEntry => new CCookieGroup(oEntry.Key, oEntry.Value)).ToList();
            IsRefreshing = false;
        });
    }

    protected override bool IsModified() => false;

    protected override void OnModified()
    {
    }
}
