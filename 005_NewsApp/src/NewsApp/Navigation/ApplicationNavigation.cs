/*
 * Wraps a Xamarin.Forms INavigation. Before the non-animated push and pop calls, it raises
 * PageChanging with the page that will end up on top, cast to ISupportedOrientation (null when the
 * page does not implement it). The overloads that take an animated flag, and PopToRootAsync,
 * forward directly without raising PageChanging. GoToChangeUrl and GoToReloadData only raise
 * events, and their subscribers perform the actual navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace NewsApp.Navigation
{
    public class ApplicationNavigation
    {
        /// <summary>
        /// The empty default handlers mean raising these events never hits a null delegate.
        /// </summary>
        public event Action<ISupportedOrientation> PageChanging = p => { };
        public event Action ChangeUrlNavigated = () => { };
        public event Action ReloadDataNavigated = () => { };

        private readonly INavigation _navigation;
        public ApplicationNavigation( INavigation navigation )
        {
            _navigation = navigation;
        }

        public void RemovePage( Page page )
        {
            _navigation.RemovePage( page );
        }

        public void InsertPageBefore( Page page, Page before )
        {
            _navigation.InsertPageBefore( page, before );
        }

        public Task PushAsync( Page page )
        {
            PageChanging( page as ISupportedOrientation );
            return _navigation.PushAsync( page );
        }

        public Task<Page> PopAsync()
        {
            // The page reported is the one revealed by the pop. With stack [A, B, C], PageChanging
            // gets B. With a single page it gets that page, and an empty stack throws on the
            // index.
            var preLast = NavigationStack[NavigationStack.Count - 1];
            if( NavigationStack.Count >= 2 )
            {
                preLast = NavigationStack[NavigationStack.Count - 2];
            }

            PageChanging( preLast as ISupportedOrientation );
            return _navigation.PopAsync();
        }

        public Task PopToRootAsync()
        {
            return _navigation.PopToRootAsync();
        }

        public Task PushModalAsync( Page page )
        {
            PageChanging( page as ISupportedOrientation );
            return _navigation.PushModalAsync( page );
        }

        public Task<Page> PopModalAsync()
        {
            // This reports the last page of NavigationStack, not of ModalStack.
            var last = NavigationStack[NavigationStack.Count - 1];

            PageChanging( last as ISupportedOrientation );
            return _navigation.PopModalAsync();
        }

        public Task PushAsync( Page page, bool animated )
        {
            return _navigation.PushAsync( page, animated );
        }

        public Task<Page> PopAsync( bool animated )
        {
            return _navigation.PopAsync( animated );
        }

        public Task PopToRootAsync( bool animated )
        {
            return _navigation.PopToRootAsync( animated );
        }

        public Task PushModalAsync( Page page, bool animated )
        {
            return _navigation.PushModalAsync( page, animated );
        }

        public Task<Page> PopModalAsync( bool animated )
        {
            return _navigation.PopModalAsync( animated );
        }

        public IReadOnlyList<Page> NavigationStack
        {
            get
            {
                return _navigation.NavigationStack;
            }
        }

        public IReadOnlyList<Page> ModalStack
        {
            get
            {
                return _navigation.ModalStack;
            }
        }

        public void GoToChangeUrl()
        {
            ChangeUrlNavigated();
        }

        public void GoToReloadData()
        {
            ReloadDataNavigated();
        }

        internal void CollapseStack()
        {
            // The stack is copied first because RemovePage changes the live stack during the loop.
            // Everything but the first and last page is removed, so [A, B, C, D] becomes [A, D].
            // Stacks of fewer than three pages are unchanged.
            var pages = _navigation.NavigationStack.ToList();
            for( int i = 1; i < pages.Count - 1; i++ )
            {
                _navigation.RemovePage( pages[i] );
            }
        }
    }
}
