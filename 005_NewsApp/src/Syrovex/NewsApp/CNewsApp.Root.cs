using System;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.View;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp
{
    /// <summary>
    /// The root page holds the app's view stacks: the app's window shows it, and the statics put
    /// views on it.
    /// </summary>
    public partial class CNewsApp
    {
        public static CRootPage RootPage { get; private set; }

        partial void CreateRootPage(ref Page oRootPage)
        {
            RootPage = new CRootPage();
            oRootPage = RootPage;
        }

        static partial void PushView(Type tViewModel, IViewModelBaseData oViewModelData, PageAnimation eAnimation, bool bShowBackButton, ClearStack eClearStack)
        {
            RootPage?.PushViewToStack(tViewModel, oViewModelData, eAnimation, bShowBackButton, eClearStack);
        }

        static partial void PopView()
        {
            RootPage?.PopViewFromStack();
        }
    }
}
