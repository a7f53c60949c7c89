/*
 * Extends the Xamarin.Forms ListView with a bindable Command and two events. Other code raises
 * them through WillOpen, which passes the current category id to BeforeOpen handlers, and through
 * Collapse. Both events start with an empty handler, so raising them with no subscribers does
 * nothing.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace NewsApp
{
    public class CategoryListView : ListView
    {
 
        /// <summary>
        /// Created with the generic BindableProperty.Create overload, with null as the default
        /// Command.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create<CategoryListView, ICommand>(p => p.Command, null);

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public event Action<int> BeforeOpen = delegate{};

        public void Collapse()
        {
            if (Collapsed != null)
            {
                Collapsed.Invoke();
            }
        }

        public event Action Collapsed = () => { };
    

        public void WillOpen(int currentCategoryId)
        {
            if (BeforeOpen != null)
            {
                BeforeOpen.Invoke(currentCategoryId);
            }

        }

        public CategoryListView()
        {
            
        }
    }
}
