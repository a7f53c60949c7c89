/*
 * Defines the integer-backed enumerations shared across stories, topics and updates: live-view
 * update modes, web image variants, story and content kinds, topic categories, update states,
 * speech rates, background task kinds and update document kinds.
 */
using System;
using Syrovex.NewsApp.Attributes;

namespace Syrovex.NewsApp.Util
{
  public enum UpdateLiveView : int
  {
    Auto = 0,
    MyTopics = 1,
    MoreTopics = 2,
  }

  public enum WebImage : int
  {
    Screen = 1,
    Small = 2,
    Thumb = 3,
    High = 4,
    Master = 5,
    Medium = 6,
    OpenGraph = 7
  }

  public enum StoryType : int
  {
    Undefined = -1,
    Print = 0,
    LiveNews = 1,
  }

  /// <summary>
  /// Each base member is a distinct power of two, so values combine bitwise: SectionLocality is 1|2
  /// = 3 and All is 1|2|4 = 7.
  /// </summary>
  [Flags]
  public enum TopicType : int
  {
    None = 0,
    Section = 1,
    Locality = 2,
    InternetTag = 4,

    SectionLocality = Section | Locality,
    All = Section | Locality | InternetTag
  }

  public enum UpdateState : int
  {
    None = 0,
    New = 1,
    Updated = 2
  }

  public enum StoryContentType
  {
    Headline = 0,
    Heading = 1,
    Teaser = 2,
    Basetext = 3,
    Info = 4
  }

  public enum SpeechRate
  {
    /// <summary>
    /// Each speech rate, from 0 to 4, carries a Display attribute naming its caption resource.
    /// </summary>
    [Display(ResourceId = "CaptionSpeechRate_VerySlow", Display = true)]
    VerySlow = 0,
    [Display(ResourceId = "CaptionSpeechRate_Slow", Display = true)]
    Slow = 1,
    [Display(ResourceId = "CaptionSpeechRate_Medium", Display = true)]
    Medium = 2,
    [Display(ResourceId = "CaptionSpeechRate_Fast", Display = true)]
    Fast = 3,
    [Display(ResourceId = "CaptionSpeechRate_VeryFast", Display = true)]
    VeryFast = 4
  }

  public enum TaskType : int
  {
    Undefined = -1,
    CheckSession = 0,
  }

  public enum UpdateDocType : int
  {
    Undefined = -1,
    EPaperEditions = 0,
    EPaperIssues = 1,
    Localities = 2,
    Sections = 3,
    Topics = 4,
  }
}
