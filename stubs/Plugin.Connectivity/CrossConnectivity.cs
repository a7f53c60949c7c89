// Stand-in for Xam.Plugin.Connectivity: the project only imports the namespace Plugin.Connectivity.
namespace Plugin.Connectivity
{
    /// <summary>
    /// Entry point of the plug-in; nothing of it is called by the project.
    /// </summary>
    public static class CrossConnectivity
    {
    }
}
