/*
 * Loads the personalization choices from the controller and sends the user's choice back.
 * Initialize requests localities, sections and internet tags only for the topic types the app
 * layout supports, each with its own callback. Watch hooks every loaded item so that any property
 * change sets m_bModified; choosing a main locality and opening the additional tags screen set it
 * too. OnModified clears the flag and posts the checked ids of each list, plus the ids of the
 * stored additional tags, in one SetLiveNewsUserPersonalization request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Resources;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// "My topics": the main locality, further localities, sections and internet tags of interest,
/// as far as the app's topics support them. The choices come from the server with the user's
/// marks and go back with SetLiveNewsUserPersonalization when the screen is left.
/// </summary>
public class CUserPersonalizationViewModel : CMvvmBaseViewModel<IViewModelBaseData>
{
    private readonly IRestService m_oRestService;
    private readonly ILoginService m_oLoginService;
    private readonly IConfiguration m_oConfiguration;
    private readonly IDataService m_oDataService;
    private List<CPersonalizationItem> m_oLocalities = new();
    private List<CPersonalizationItem> m_oSections = new();
    private List<CPersonalizationItem> m_oFixedInternetTags = new();
    private CPersonalizationItem m_oMainLocality;
    /// <summary>
    /// Set by item changes, by a new main locality and by the additional tags command; cleared in
    /// OnModified before the request goes out.
    /// </summary>
    private bool m_bModified;

    public CUserPersonalizationViewModel(IPresenter oPresenter, IRestService oRestService, ILoginService oLoginService, IConfiguration oConfiguration, IDataService oDataService) : base(oPresenter)
    {
        m_oRestService = oRestService;
        m_oLoginService = oLoginService;
        m_oConfiguration = oConfiguration;
        m_oDataService = oDataService;
    }

    public bool LocalitiesSupported => m_oConfiguration.AppLayout?.IsTopicSupported(TopicType.Locality) ?? false;
    public bool SectionsSupported => m_oConfiguration.AppLayout?.IsTopicSupported(TopicType.Section) ?? false;
    public bool InternetTagsSupported => m_oConfiguration.AppLayout?.IsTopicSupported(TopicType.InternetTag) ?? false;

    public List<CPersonalizationItem> Localities
    {
        get => m_oLocalities;
        private set => SetProperty(ref m_oLocalities, value);
    }

    public List<CPersonalizationItem> Sections
    {
        get => m_oSections;
        private set => SetProperty(ref m_oSections, value);
    }

    public List<CPersonalizationItem> FixedInternetTags
    {
        get => m_oFixedInternetTags;
        private set => SetProperty(ref m_oFixedInternetTags, value);
    }

    /// <summary>
    /// The main locality is always of interest, so it is checked and cannot be unchecked.
    /// </summary>
    public CPersonalizationItem MainLocality
    {
        get => m_oMainLocality;
        set
        {
            // Only a different value gets this far. Forcing Checked on the new item also fires
            // that item's PropertyChanged, which Watch has hooked.
            if (SetProperty(ref m_oMainLocality, value))
            {
                if (value != null)
                    value.Checked = true;
                m_bModified = true;
                NotifyPropertyChanged(nameof(DisabledLocalities));
            }
        }
    }

    /// <summary>
    /// A new list is built on each read: the main locality as the only disabled entry, or an empty
    /// list when there is none.
    /// </summary>
    public List<CPersonalizationItem> DisabledLocalities => MainLocality == null ? new List<CPersonalizationItem>() : new List<CPersonalizationItem> { MainLocality };

    public string AdditionalInternetTagsInfo
    {
        get
        {
            // Counts the stored additional tags. For example, 1 gives "1" with the singular text,
            // while 0 or 3 take the plural one.
            int nCount = m_oDataService.LoadAll<CInternetTag>()?.Count ?? 0;
            return $"{nCount} {(nCount == 1 ? Strings.TopicSelected : Strings.TopicsSelected)}";
        }
    }

    /// <summary>
    /// The tags chosen there are sent with this screen's choice, so it counts as changed.
    /// </summary>
    public ICommand AdditionalInternetTagsCommand => new Command(() =>
    {
        m_bModified = true;
        NavigateTo<CAdditionalInternetTagsViewModel, IViewModelBaseData>(null);
    });

    public override void Initialize(IViewModelBaseData oViewModelData)
    {
        base.Initialize(oViewModelData);
        // May be null when Infrastructure is missing; it is passed to each request as it is.
        string strControllerUrl = m_oConfiguration.Infrastructure?.ControllerUrl;
        if (LocalitiesSupported)
            m_oRestService.Request<List<CPersonalizationItem>>(m_oLoginService, strControllerUrl, true, RequestAction.LiveNewsLocalities, OnLocalitiesLoaded, null, OnError);
        if (SectionsSupported)
            m_oRestService.Request<List<CPersonalizationItem>>(m_oLoginService, strControllerUrl, true, RequestAction.LiveNewsSections, oSections => Sections = Watch(oSections), null, OnError);
        if (InternetTagsSupported)
            m_oRestService.Request<List<CPersonalizationItem>>(m_oLoginService, strControllerUrl, true, RequestAction.LiveNewsTopics, oTags => FixedInternetTags = Watch(oTags), null, OnError);
    }

    public override void OnAppearing()
    {
        base.OnAppearing();
        NotifyPropertyChanged(nameof(AdditionalInternetTagsInfo));
    }

    /// <summary>
    /// The first checked locality is taken as the main one.
    /// </summary>
    private void OnLocalitiesLoaded(List<CPersonalizationItem> oLocalities)
    {
        Localities = Watch(oLocalities);
        // Writing the field directly bypasses the setter, so loading neither forces Checked nor
        // marks the screen as modified. With no checked item, the main locality stays null.
        m_oMainLocality = Localities.FirstOrDefault(oItem => oItem.Checked);
        NotifyPropertyChanged(nameof(MainLocality));
        NotifyPropertyChanged(nameof(DisabledLocalities));
    }

    private List<CPersonalizationItem> Watch(List<CPersonalizationItem> oItems)
    {
        // A null reply becomes an empty list, so the bound lists and Ids never see null.
        oItems ??= new List<CPersonalizationItem>();
        foreach (CPersonalizationItem oItem in oItems)
            oItem.PropertyChanged += (oSender, oArgs) => m_bModified = true;
        return oItems;
    }

    private void OnError(string strError)
    {
        // Errors are only written to the log; the screen shows no message.
        CNewsTool.WriteLine(strError, false);
    }

    /// <summary>
    /// Joins the ids of checked items with commas, then appends the extra ids. For example, items 3
    /// (checked), 5 (unchecked) and 8 (checked) with extra id 12 give "3,8,12"; nothing checked and
    /// no extras give an empty string.
    /// </summary>
    private static string Ids(IEnumerable<CPersonalizationItem> oItems, IEnumerable<int> oMoreIds = null) => string.Join(",", oItems.Where(oItem => oItem.Checked).Select(oItem => oItem.Id).Concat(oMoreIds ?? Enumerable.Empty<int>()));

    protected override bool IsModified() => m_bModified;

    protected override void OnModified()
    {
        // Cleared first, so a failed request reported to OnError does not leave the screen marked
        // as modified.
        m_bModified = false;
        // The bool answer has no callback and is ignored. Without a main locality,
        // Values.InvalidId is sent. The stored additional tags are appended to the fixed internet
        // tag ids.
        m_oRestService.Request<bool>(m_oLoginService, m_oConfiguration.Infrastructure?.ControllerUrl, true, RequestAction.SetLiveNewsUserPersonalization, null, null, OnError,
            new CRequestParam("kMainLocalityId", (MainLocality?.Id ?? Values.InvalidId).ToString()),
            new CRequestParam("strLocalityIds", Ids(Localities)),
            new CRequestParam("strSectionIds", Ids(Sections)),
            new CRequestParam("strInternetTagIds", Ids(FixedInternetTags, m_oDataService.LoadAll<CInternetTag>()?.Select(oTag => oTag.Id))));
    }
}
