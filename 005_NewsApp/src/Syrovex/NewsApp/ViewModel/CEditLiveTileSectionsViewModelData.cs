using Syrovex.NewsApp.Model;

namespace Syrovex.NewsApp.ViewModel;

/// <summary>
/// The live tile (module) whose sections are edited.
/// </summary>
public class CEditLiveTileSectionsViewModelData : IViewModelBaseData
{
    public CLiveNewsModule Module { get; }

    public CEditLiveTileSectionsViewModelData(CLiveNewsModule oModule)
    {
        Module = oModule;
    }
}
