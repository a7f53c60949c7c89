namespace Syrovex.NewsApp.View {
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Syrovex.NewsApp.Api;
    using Syrovex.NewsApp.Model;
    using Syrovex.NewsApp.Controls;
    using Syrovex.NewsApp.ViewModel;
    
    
    /// <summary>
    /// CEPaperPageView
    /// </summary>
    public partial class CEPaperPageView : CBaseView<CEPaperPageViewModel> {
        #nullable disable
        private sealed partial class bc {
            internal object LoadDataTemplate() {
                object FindResource(string key) {
                    if (parentValues != null) {
                        foreach (object parent in parentValues) {
                            if (parent is VisualElement element && element.Resources.TryGetValue(key, out object value))
                                return value;
                        }
                    }
                    if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out object appValue))
                        return appValue;
                    return null;
                }

                Grid grid = new Grid();

                Label notAvailableLabel = new Label {
                    HorizontalOptions = LayoutOptions.Fill,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalOptions = LayoutOptions.Fill,
                    VerticalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label))
                };
                TranslateExtension translate = new TranslateExtension();
                translate.Text = "NotYetAvailable";
                object text = ((global::Microsoft.Maui.Controls.Xaml.IMarkupExtension)translate).ProvideValue(null);
                notAvailableLabel.SetValue(Label.TextProperty, text);
                notAvailableLabel.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding(nameof(CPdfPage.PageLoaded), converter: (IValueConverter)FindResource("cnvInvert")));
                grid.Children.Add(notAvailableLabel);

                PdfView pdfView = new PdfView();
                pdfView.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(CPdfPage.PageLoaded)));
                pdfView.SetBinding(PdfView.UriProperty, new Binding(nameof(CPdfPage.Path)));
                pdfView.SetBinding(PdfView.ShortTappedProperty, new Binding(nameof(CPdfPage.ShortTappedCommand)));
                pdfView.SetBinding(PdfView.LongTappedProperty, new Binding(nameof(CPdfPage.LongTappedCommand)));
                pdfView.SetBinding(PdfView.PdfHeightProperty, new Binding(nameof(CPdfPage.Height)));
                pdfView.SetBinding(PdfView.AspectRatioProperty, new Binding(nameof(CPdfPage.AspectRatio), BindingMode.TwoWay));
                pdfView.SetBinding(PdfView.PageNoProperty, new Binding(nameof(CPdfPage.PageNo)));
                pdfView.SetBinding(PdfView.LastPageNoProperty, new Binding(nameof(CPdfPage.LastPageNo), BindingMode.TwoWay));
                pdfView.SetBinding(PdfView.MoveToProperty, new Binding(nameof(CPdfPage.MoveToCommand)));
                pdfView.SetBinding(PdfView.PdfPageAccessibleContentProperty, new Binding(nameof(CPdfPage.PdfPageAccessibleContent)));
                grid.Children.Add(pdfView);

                ContentView overlayContainer = new ContentView {
                    InputTransparent = true,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill
                };
                overlayContainer.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(CPdfPage.PageLoaded)));
                MultimediaOverlay multimediaOverlay = new MultimediaOverlay {
                    InputTransparent = true,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.Fill
                };
                multimediaOverlay.SetBinding(MultimediaOverlay.ShowProperty, new Binding(nameof(CPdfPage.ShowMultimediaOverlay)));
                multimediaOverlay.SetBinding(MultimediaOverlay.OverlayProperty, new Binding(nameof(CPdfPage.MultimediaOverlay), BindingMode.TwoWay));
                overlayContainer.Content = multimediaOverlay;
                grid.Children.Add(overlayContainer);

                ActivityIndicator loadingIndicator = new ActivityIndicator();
                loadingIndicator.SetValue(VisualElement.StyleProperty, FindResource("sytle_activity_indicator"));
                loadingIndicator.SetBinding(ActivityIndicator.IsRunningProperty,
                    new Binding(nameof(CPdfPage.PageLoaded), BindingMode.OneWay, (IValueConverter)FindResource("cnvInvert")));
                grid.Children.Add(loadingIndicator);

                return grid;
            }
        }
    }
}
