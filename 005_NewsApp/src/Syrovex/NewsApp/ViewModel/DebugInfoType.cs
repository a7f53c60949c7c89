/*
 * Distinguishes two kinds of debug information: database and file.
 */
namespace Syrovex.NewsApp.ViewModel
{
  public enum DebugInfoType
  {
    DbInfo = 0,
    FileInfo = 1
  }
}
