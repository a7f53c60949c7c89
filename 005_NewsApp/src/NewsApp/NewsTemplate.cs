/*
 * Chooses a DataTemplate per bound item, returning PersonTemplate for Article items and
 * CounterTemplate otherwise.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NewsApp.General1;
using System.Net.Http;

namespace NewsApp
{
    public class NewsTemplate : DataTemplateSelector
    {
        public DataTemplate PersonTemplate { set; get; }
        public DataTemplate CounterTemplate { set; get; }

        protected override DataTemplate OnSelectTemplate (object item, BindableObject container)
        {
            // Subclasses of Article also match, while null or any other type falls to
            // CounterTemplate.
            if (item is General1.Article)
            {
                return PersonTemplate;
            }
            else
            {
                return CounterTemplate;
            }
        }
    }
}
