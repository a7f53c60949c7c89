/*
 * Reports this app's version details by asking the Android package manager for the running
 * package's own PackageInfo. Each method repeats the same lookup and returns one field: the
 * user-visible version name, the integer version code as a string, or the package name.
 * CAppRatingTool uses the package name as the store identifier.
 */
#region Using Directives

using System;

using Android.App;
using Android.Content;
using Syrovex.NewsApp.Interop;

#endregion

namespace Syrovex.NewsApp.Droid.Interop
{
    public class CAppVersionTool : IAppVersionTool, IAppVersion
    {
        /// <summary>
        /// GetAppVersion
        /// </summary>
        /// <returns></returns>
        public string GetAppVersion()
        {
            Context oContext = Application.Context;
            Android.Content.PM.PackageManager oPackageMgr = oContext.PackageManager;
            // Flags 0 request only the basic package fields, which is all these methods read.
            Android.Content.PM.PackageInfo oInfo = oPackageMgr.GetPackageInfo(oContext.PackageName, 0);

            return oInfo.VersionName;
        }

        /// <summary>
        /// GetBuild
        /// </summary>
        /// <returns></returns>
        public string GetBuild()
        {
            Context oContext = Android.App.Application.Context;
            Android.Content.PM.PackageManager oPackageMgr = oContext.PackageManager;
            Android.Content.PM.PackageInfo oInfo = oPackageMgr.GetPackageInfo(oContext.PackageName, 0);

            return Convert.ToString(oInfo.VersionCode);
        }

        /// <summary>
        /// GetAppIdentifier
        /// </summary>
        /// <returns></returns>
        public string GetAppIdentifier()
        {
            Context oContext = Application.Context;
            Android.Content.PM.PackageManager oPackageMgr = oContext.PackageManager;
            Android.Content.PM.PackageInfo oInfo = oPackageMgr.GetPackageInfo(oContext.PackageName, 0);

            return oInfo.PackageName;
        }
    }
}
