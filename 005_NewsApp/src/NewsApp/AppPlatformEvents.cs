using System;

namespace NewsApp
{
    /// <summary>
    /// Events the platform head handles: DoLogin when the blog asks for a login (the head signs in
    /// with stored credentials), ClearBranchData when the cached data of the blog is dropped.
    /// </summary>
    public partial class App
    {
        public event Action DoLogin = () => { };

        public event Action ClearBranchData = () => { };
    }
}
