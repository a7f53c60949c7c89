// Stand-in for CardsView.Maui (PanCardView): CarouselView shows the selected item through its template.
using System.Collections;
using System.Linq;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace PanCardView
{
    /// <summary>
    /// A card carousel: it shows the item at SelectedIndex of ItemsSource through ItemTemplate
    /// (no swiping here).
    /// </summary>
    public class CarouselView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselView), null, propertyChanged: (b, o, n) => ((CarouselView)b).ShowSelected());
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CarouselView), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CarouselView)b).ShowSelected());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselView), null, propertyChanged: (b, o, n) => ((CarouselView)b).ShowSelected());
        /// <summary>
        /// Nothing in this stub reads IsCyclical, so no wrapping happens; in PanCardView it lets
        /// swiping pass from the last item back to the first.
        /// </summary>
        public static readonly BindableProperty IsCyclicalProperty = BindableProperty.Create(nameof(IsCyclical), typeof(bool), typeof(CarouselView), false);
        public static readonly BindableProperty DesiredMaxChildrenCountProperty = BindableProperty.Create(nameof(DesiredMaxChildrenCount), typeof(int), typeof(CarouselView), 3);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public bool IsCyclical { get => (bool)GetValue(IsCyclicalProperty); set => SetValue(IsCyclicalProperty, value); }
        public int DesiredMaxChildrenCount { get => (int)GetValue(DesiredMaxChildrenCountProperty); set => SetValue(DesiredMaxChildrenCountProperty, value); }

        public object SelectedItem { get; private set; }

        /// <summary>
        /// This body is empty here, while PanCardView's method stops the running card animations.
        /// </summary>
        public void CancelAnimations()
        {
        }

        void ShowSelected()
        {
            object[] arrItems = ItemsSource?.Cast<object>().ToArray() ?? new object[0];
            SelectedItem = SelectedIndex >= 0 && SelectedIndex < arrItems.Length ? arrItems[SelectedIndex] : null;
            if (SelectedItem == null || ItemTemplate == null)
            {
                Content = null;
                return;
            }
            DataTemplate oTemplate = ItemTemplate is DataTemplateSelector oSelector ? oSelector.SelectTemplate(SelectedItem, this) : ItemTemplate;
            View oView = oTemplate.CreateContent() as View;
            if (oView != null)
                oView.BindingContext = SelectedItem;
            Content = oView;
        }
    }

    public static class MauiAppBuilderExtensions
    {
        public static MauiAppBuilder UseCardsView(this MauiAppBuilder builder) => builder;
    }
}
