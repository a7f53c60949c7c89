/*
 * Debug screen state that shows the stored last-run and last-update times of the app's periodic
 * jobs, downloaded issues and editions, and lets a user edit them. Initialize reads the first
 * CSystem record, every CIssue and CEdition, and the first CSettings through the data service. It
 * splits each stored DateTime into a date property and a separate TimeSpan time of day, and adds a
 * text naming the job's interval. OnModified reverses this: it joins each date with its time
 * again, saves the CSystem record, then saves each listed issue and each listed edition by Id.
 * Initialize must run before OnModified, which reads the lists Initialize builds.
 */
using System.Collections.Generic;

using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.MVVM;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.View;

namespace Syrovex.NewsApp.ViewModel
{
  public class CDebugSystemTimesViewModel : CMvvmBaseViewModel<IViewModelBaseData>
  {
    /// <summary>
    /// The data service is kept both for reading in Initialize and for writing back in OnModified.
    /// </summary>
    public CDebugSystemTimesViewModel (IPresenter oPresenter, IDataService oDataService) : base (oPresenter)
    {
      m_oDataService = oDataService;
    }

    /// <summary>
    /// Returns true whatever the properties hold; no comparison with the stored records is made.
    /// </summary>
    protected override bool IsModified ()
    {
      return true;
    }

    protected override void OnModified ()
    {
      // Loads the same first CSystem record that Initialize read, so the five times below
      // overwrite that record in place before it is saved once.
      CSystem oSystem = m_oDataService.LoadFirst<CSystem> ();

      // The date comes from the DateTime property and the time of day from the TimeSpan. For
      // example, a date property holding 08:00 with a TimeSpan of 14:30:15 is stored as that day
      // at 14:30:15. Milliseconds are dropped and the result's Kind is Unspecified. TimeSpan.Hours
      // ignores whole days, so 1.02:00:00 gives 02:00. A negative TimeSpan yields negative
      // components, and the DateTime constructor then throws.
      oSystem.EPaperEditionLastUpdate = new System.DateTime (EditionLastUpdate.Year, EditionLastUpdate.Month, EditionLastUpdate.Day, EditionLastUpdateTime.Hours, EditionLastUpdateTime.Minutes, EditionLastUpdateTime.Seconds);
      oSystem.MaintenanceLastRun = new System.DateTime (LastMaintenanceRun.Year, LastMaintenanceRun.Month, LastMaintenanceRun.Day, LastMaintenanceRunTime.Hours, LastMaintenanceRunTime.Minutes, LastMaintenanceRunTime.Seconds);
      oSystem.LiveNewsLocalitiesLastUpdate = new System.DateTime (LiveNewsLocalitiesLastUpdate.Year, LiveNewsLocalitiesLastUpdate.Month, LiveNewsLocalitiesLastUpdate.Day, LiveNewsLocalitiesLastUpdateTime.Hours, LiveNewsLocalitiesLastUpdateTime.Minutes, LiveNewsLocalitiesLastUpdateTime.Seconds);
      oSystem.LiveNewsSectionsLastUpdate = new System.DateTime (LiveNewsSectionsLastUpdate.Year, LiveNewsSectionsLastUpdate.Month, LiveNewsSectionsLastUpdate.Day, LiveNewsSectionsLastUpdateTime.Hours, LiveNewsSectionsLastUpdateTime.Minutes, LiveNewsSectionsLastUpdateTime.Seconds);
      oSystem.LiveNewsTopicsLastUpdate = new System.DateTime (LiveNewsTopicsLastUpdate.Year, LiveNewsTopicsLastUpdate.Month, LiveNewsTopicsLastUpdate.Day, LiveNewsTopicsLastUpdateTime.Hours, LiveNewsTopicsLastUpdateTime.Minutes, LiveNewsTopicsLastUpdateTime.Seconds);

      // The system record is saved before the loops, so it does not wait on the issue and edition
      // saves below.
      m_oDataService.Save<CSystem> (oSystem);

      // Each row's Id picks the CIssue to overwrite. Rows come only from Initialize, so only
      // issues that were downloaded at that time are touched, and each is saved separately.
      foreach (CIssueDateTimeInfo oInfo in IssueDeleteInfos)
      {
        CIssue oIssue = m_oDataService.Load<CIssue>(oInfo.Id);
        oIssue.LastDownload = new System.DateTime(oInfo.LastDownloadDate.Year, oInfo.LastDownloadDate.Month, oInfo.LastDownloadDate.Day, oInfo.LastDownloadTime.Hours, oInfo.LastDownloadTime.Minutes, oInfo.LastDownloadTime.Seconds);
        m_oDataService.Save<CIssue>(oIssue);
      }

      foreach (CIssueDateTimeInfo oInfo in EditionIssueLastUpdateInfos)
      {
        // Edition rows reuse the LastDownload fields of CIssueDateTimeInfo to carry
        // LastIssueUpdate.
        CEdition oEdition = m_oDataService.Load<CEdition>(oInfo.Id);
        oEdition.LastIssueUpdate = new System.DateTime(oInfo.LastDownloadDate.Year, oInfo.LastDownloadDate.Month, oInfo.LastDownloadDate.Day, oInfo.LastDownloadTime.Hours, oInfo.LastDownloadTime.Minutes, oInfo.LastDownloadTime.Seconds);
        m_oDataService.Save<CEdition>(oEdition);
      }

    }

    public override void Initialize (IViewModelBaseData oViewModelData)
    {
      // Base initialization runs first, before any property is set from the stored records.
      base.Initialize (oViewModelData);

      CSystem oSystem = m_oDataService.LoadFirst<CSystem> ();

      // Each TimeSpan is taken from the DateTime property just assigned, so the DateTime line has
      // to come first. The TimeSpan keeps only hours, minutes and seconds.
      EditionLastUpdate           = oSystem.EPaperEditionLastUpdate;
      EditionLastUpdateTime       = new System.TimeSpan (EditionLastUpdate.Hour, EditionLastUpdate.Minute, EditionLastUpdate.Second);
      // The interval text only shows the configured constant; nothing here schedules the job.
      EditionLastUpdateText       = string.Format ("runs every {0} minutes", AppConstants.EPaperEditionsPeriodOfValidity);

      LastMaintenanceRun          = oSystem.MaintenanceLastRun;
      LastMaintenanceRunTime      = new System.TimeSpan (LastMaintenanceRun.Hour, LastMaintenanceRun.Minute, LastMaintenanceRun.Second);
      LastMaintenanceRunText      = string.Format ("runs every {0} minutes", AppConstants.AppBkgMaintenanceInterval);

      LiveNewsLocalitiesLastUpdate      = oSystem.LiveNewsLocalitiesLastUpdate;
      LiveNewsLocalitiesLastUpdateTime  = new System.TimeSpan (LiveNewsLocalitiesLastUpdate.Hour, LiveNewsLocalitiesLastUpdate.Minute, LiveNewsLocalitiesLastUpdate.Second);
      LiveNewsLocalitiesLastUpdateText  = string.Format ("runs every {0} minutes", AppConstants.LiveNewsLocalitiesPeriodOfValidity);

      LiveNewsSectionsLastUpdate      = oSystem.LiveNewsSectionsLastUpdate;
      LiveNewsSectionsLastUpdateTime  = new System.TimeSpan (LiveNewsSectionsLastUpdate.Hour, LiveNewsSectionsLastUpdate.Minute, LiveNewsSectionsLastUpdate.Second);
      LiveNewsSectionsLastUpdateText  = string.Format ("runs every {0} minutes", AppConstants.LiveNewsSectionsPeriodOfValidity);

      LiveNewsTopicsLastUpdate      = oSystem.LiveNewsTopicsLastUpdate;
      LiveNewsTopicsLastUpdateTime  = new System.TimeSpan (LiveNewsTopicsLastUpdate.Hour, LiveNewsTopicsLastUpdate.Minute, LiveNewsTopicsLastUpdate.Second);
      LiveNewsTopicsLastUpdateText  = string.Format ("runs every {0} minutes", AppConstants.LiveNewsTopicsPeriodOfValidity);

      // A new list replaces the old one on every Initialize, and rows are appended after the list
      // is assigned to the property.
      IssueDeleteInfos = new List<CIssueDateTimeInfo>();
      // The storage time is read once from the first CSettings record and repeated in every issue
      // row's text.
      int nKeepDays = m_oDataService.LoadFirst<CSettings> ().EPaperStorageTime;
      foreach (CIssue oIssue in m_oDataService.LoadAll<CIssue> ())
      {
        // Only downloaded issues get a row; OnModified leaves the LastDownload of all other issues
        // untouched.
        if (oIssue.Downloaded)
        {
          // The display name joins Name and the string form of PubDate with a space.
          string strName = oIssue.Name + " " + oIssue.PubDate;
          System.DateTime dtmLastDownload = oIssue.LastDownload;
          System.TimeSpan dtmLastDownloadTime = new System.TimeSpan(dtmLastDownload.Hour, dtmLastDownload.Minute, dtmLastDownload.Second);

          IssueDeleteInfos.Add(new CIssueDateTimeInfo() { Id = oIssue.Id,  Name = strName, LastDownloadDate = dtmLastDownload, LastDownloadTime = dtmLastDownloadTime, Text = string.Format ("expires after {0} days", nKeepDays) });
        }
      }

      EditionIssueLastUpdateInfos = new List<CIssueDateTimeInfo>();
      // Every edition gets a row, with no filter, and all share one interval text.
      foreach (CEdition oEdition in m_oDataService.LoadAll<CEdition>())
      {
        string strName = oEdition.Name;
        System.DateTime dtmLastDownload = oEdition.LastIssueUpdate;
        System.TimeSpan dtmLastDownloadTime = new System.TimeSpan(dtmLastDownload.Hour, dtmLastDownload.Minute, dtmLastDownload.Second);

        EditionIssueLastUpdateInfos.Add(new CIssueDateTimeInfo() { Id = oEdition.Id, Name = strName, LastDownloadDate = dtmLastDownload, LastDownloadTime = dtmLastDownloadTime, Text = string.Format("runs every {0} minutes", AppConstants.EPaperIssuePeriodOfValidity) });
        }
      }

    /// <summary>
    /// Each of the five groups of three properties holds a date, its time of day and an interval
    /// text. OnModified uses only the date part of the DateTime, so a time edited in the DateTime
    /// itself is lost on save.
    /// </summary>
    public System.DateTime EditionLastUpdate
    {
      get { return m_dtmEditionLastUpdate; }
      set { SetProperty (ref m_dtmEditionLastUpdate, value); }
    }
    public System.TimeSpan EditionLastUpdateTime
    {
      get { return m_dtmEditionLastUpdateTime; }
      set { SetProperty (ref m_dtmEditionLastUpdateTime, value); }
    }
    public string EditionLastUpdateText
    {
      get { return m_strEditionLastUpdateText; }
      set { SetProperty (ref m_strEditionLastUpdateText, value); }
    }

    public System.DateTime LastMaintenanceRun
    {
      get { return m_dtmLastMaintenanceRun; }
      set { SetProperty (ref m_dtmLastMaintenanceRun, value); }
    }
    public System.TimeSpan LastMaintenanceRunTime
    {
      get { return m_dtmLastMaintenanceRunTime;  }
      set { SetProperty (ref m_dtmLastMaintenanceRunTime, value); }
    }
    public string LastMaintenanceRunText
    {
      get { return m_strLastMaintenanceRunText; }
      set { SetProperty (ref m_strLastMaintenanceRunText, value); }
    }

    public System.DateTime LiveNewsLocalitiesLastUpdate
    {
      get { return m_dtmLiveNewsLocalitiesLastUpdate; }
      set { SetProperty (ref m_dtmLiveNewsLocalitiesLastUpdate, value); }
    }
    public System.TimeSpan LiveNewsLocalitiesLastUpdateTime
    {
      get { return m_dtmLiveNewsLocalitiesLastUpdateTime; }
      set { SetProperty(ref m_dtmLiveNewsLocalitiesLastUpdateTime, value); }
    }
    public string LiveNewsLocalitiesLastUpdateText
    {
      get { return m_strLiveNewsLocalitiesLastUpdateText; }
      set { SetProperty (ref m_strLiveNewsLocalitiesLastUpdateText, value); }
    }

    public System.DateTime LiveNewsSectionsLastUpdate
    {
      get { return m_dtmLiveNewsSectionsLastUpdate; }
      set { SetProperty (ref m_dtmLiveNewsSectionsLastUpdate, value); }
    }
    public System.TimeSpan LiveNewsSectionsLastUpdateTime
    {
      get { return m_dtmLiveNewsSectionsLastUpdateTime; }
      set { SetProperty (ref m_dtmLiveNewsSectionsLastUpdateTime, value); }
    }
    public string LiveNewsSectionsLastUpdateText
    {
      get { return m_strLiveNewsSectionsLastUpdateText; }
      set { SetProperty (ref m_strLiveNewsSectionsLastUpdateText, value); }
    }

    public System.DateTime LiveNewsTopicsLastUpdate
    {
      get { return m_dtmLiveNewsTopicsLastUpdate; }
      set { SetProperty (ref m_dtmLiveNewsTopicsLastUpdate, value); }
    }
    public System.TimeSpan LiveNewsTopicsLastUpdateTime
    {
      get { return m_dtmLiveNewsTopicsLastUpdateTime; }
      set { SetProperty (ref m_dtmLiveNewsTopicsLastUpdateTime, value); }
    }
    public string LiveNewsTopicsLastUpdateText
    {
      get { return m_strLiveNewsTopicsLastUpdateText; }
      set { SetProperty (ref m_strLiveNewsTopicsLastUpdateText, value); }
    }

    /// <summary>
    /// Rows for downloaded issues, used by OnModified to write LastDownload back.
    /// </summary>
    public List<CIssueDateTimeInfo> IssueDeleteInfos
    {
      get { return m_oIssueDeleteInfos; }
      set { SetProperty (ref m_oIssueDeleteInfos, value); }
    }

    /// <summary>
    /// Rows for all editions, used by OnModified to write LastIssueUpdate back.
    /// </summary>
    public List<CIssueDateTimeInfo> EditionIssueLastUpdateInfos
    {
      get { return m_oEditionIssueLastUpdateInfos;  }
      set { SetProperty (ref m_oEditionIssueLastUpdateInfos, value); }
    }

    private IDataService m_oDataService;

    /// <summary>
    /// Backing fields for the properties above, changed only through SetProperty.
    /// </summary>
    private System.DateTime m_dtmEditionLastUpdate;
    private System.TimeSpan m_dtmEditionLastUpdateTime;
    private string m_strEditionLastUpdateText;

    private System.DateTime m_dtmLastMaintenanceRun;
    private System.TimeSpan m_dtmLastMaintenanceRunTime;
    private string m_strLastMaintenanceRunText;

    private System.DateTime m_dtmLiveNewsLocalitiesLastUpdate;
    private System.TimeSpan m_dtmLiveNewsLocalitiesLastUpdateTime;
    private string m_strLiveNewsLocalitiesLastUpdateText;

    private System.DateTime m_dtmLiveNewsSectionsLastUpdate;
    private System.TimeSpan m_dtmLiveNewsSectionsLastUpdateTime;
    private string m_strLiveNewsSectionsLastUpdateText;

    private System.DateTime m_dtmLiveNewsTopicsLastUpdate;
    private System.TimeSpan m_dtmLiveNewsTopicsLastUpdateTime;
    private string m_strLiveNewsTopicsLastUpdateText;

    private List<CIssueDateTimeInfo> m_oIssueDeleteInfos;

    private List<CIssueDateTimeInfo> m_oEditionIssueLastUpdateInfos;
    }
  }
