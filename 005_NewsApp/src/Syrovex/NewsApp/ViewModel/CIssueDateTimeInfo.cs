/*
 * Holds one editable row for the debug times screen: an entity Id, a display name and note, and a
 * last-download date plus a separate time of day. Each is set through SetProperty of its
 * CObservable base.
 */
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Util;

using System;

namespace Syrovex.NewsApp.ViewModel
{
  public class CIssueDateTimeInfo : CObservable
  {
    public CIssueDateTimeInfo ()
    {
    }

    /// <summary>
    /// Stays Values.InvalidId until a caller assigns the Id of the issue or edition the row
    /// mirrors.
    /// </summary>
    public int Id { get; set; } = Values.InvalidId;

    public string Text
    {
      get { return m_strText; }
      set { SetProperty (ref m_strText, value); }
    }

    public string Name
    {
      get { return m_strName; }
      set { SetProperty (ref m_strName, value); }
    }

    public DateTime LastDownloadDate
    {
      get { return m_dtmLastDownloadDate; }
      set { SetProperty (ref m_dtmLastDownloadDate, value); }
    }

    public TimeSpan LastDownloadTime
    {
      get { return m_dtmLastDownloadTime; }
      set { SetProperty (ref m_dtmLastDownloadTime, value); }
    }

    private string m_strName = "";

    private DateTime m_dtmLastDownloadDate = DateTime.MinValue;
    /// <summary>
    /// TimeSpan.MinValue has negative components, so it must be replaced before OnModified builds a
    /// DateTime from it.
    /// </summary>
    private TimeSpan m_dtmLastDownloadTime = TimeSpan.MinValue;

    private string m_strText = "";
  }
}
