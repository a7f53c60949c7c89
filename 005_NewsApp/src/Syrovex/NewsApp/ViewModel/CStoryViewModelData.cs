using System.Collections.Generic;
using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The stories to page through and the id of the one to show first.
/// </summary>
public class CStoryViewModelData : IViewModelBaseData
{
    public List<CStory> Stories { get; }
    public int StoryId { get; }

    public CStoryViewModelData(List<CStory> oStories, int kStoryId)
    {
        Stories = oStories;
        StoryId = kStoryId;
    }
}
