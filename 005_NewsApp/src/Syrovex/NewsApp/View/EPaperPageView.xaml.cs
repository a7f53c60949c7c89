/*
 * Builds the visual tree for one e-paper page in code: a single-cell grid layering a placeholder
 * label, a PDF viewer and a busy indicator. Every binding resolves against the grid's binding
 * context. The viewer shows when PageLoaded is true, while the label and indicator take the same
 * flag through the cnvInvert converter.
 */
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace Syrovex.NewsApp.View;

public partial class CEPaperPageView : CBaseView<CEPaperPageViewModel>
{
    private object LoadPdfPageTemplate()
    {
        // Looks in the page's own resources first, then the application's; the null-forgiving
        // operator assumes an application is running.
        object FindResource(string key) =>
            Resources.TryGetValue(key, out var value) ? value : Application.Current!.Resources[key];

        var grid = new Grid();

        var label = new Label
        {
            HorizontalOptions = LayoutOptions.Fill, HorizontalTextAlignment = TextAlignment.Center,
            VerticalOptions = LayoutOptions.Fill, VerticalTextAlignment = TextAlignment.Center
        };
        label.FontSize = Device.GetNamedSize(NamedSize.Large, label.GetType());
        // Resolves the translated text once by calling the markup extension directly, with no
        // service provider.
        label.SetValue(Label.TextProperty,
            ((IMarkupExtension)new TranslateExtension { Text = "NotYetAvailable" }).ProvideValue(null!));
        label.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("PageLoaded", converter: (IValueConverter)FindResource("cnvInvert")));
        grid.Add(label);

        var pdfView = new PdfView();
        pdfView.SetBinding(VisualElement.IsVisibleProperty, new Binding("PageLoaded"));
        pdfView.SetBinding(PdfView.UriProperty, new Binding("Path"));
        pdfView.SetBinding(PdfView.PdfHeightProperty, new Binding("Height"));
        // AspectRatio and LastPageNo bind two-way, so values the viewer sets flow back to the
        // source.
        pdfView.SetBinding(PdfView.AspectRatioProperty, new Binding("AspectRatio", BindingMode.TwoWay));
        pdfView.SetBinding(PdfView.OverlayProperty, new Binding("MultimediaOverlay"));
        pdfView.SetBinding(PdfView.IsOverlayVisibleProperty, new Binding("ShowMultimediaOverlay"));
        pdfView.SetBinding(PdfView.PageNoProperty, new Binding("PageNo"));
        pdfView.SetBinding(PdfView.LastPageNoProperty, new Binding("LastPageNo", BindingMode.TwoWay));
        pdfView.SetBinding(PdfView.ShortTappedProperty, new Binding("ShortTappedCommand"));
        pdfView.SetBinding(PdfView.LongTappedProperty, new Binding("LongTappedCommand"));
        pdfView.SetBinding(PdfView.MoveToProperty, new Binding("MoveToCommand"));
        pdfView.SetBinding(PdfView.OnRenderedProperty, new Binding("OnRenderedCommand"));
        pdfView.SetBinding(PdfView.PdfPageAccessibleContentProperty, new Binding("PdfPageAccessibleContent"));
        // With no rows or columns set, all children share the first cell, and later ones draw over
        // earlier: indicator over viewer over label.
        grid.Add(new ContentView { Content = pdfView });

        var activityIndicator = new ActivityIndicator
        {
            Style = (Style)FindResource("sytle_activity_indicator")
        };
        activityIndicator.SetBinding(ActivityIndicator.IsRunningProperty,
            new Binding("PageLoaded", BindingMode.OneWay, (IValueConverter)FindResource("cnvInvert")));
        grid.Add(activityIndicator);

        return grid;
    }
}
