/*
 * Builds the data template that turns each e-paper issue item into an IssuePreviewControl wrapped
 * in a ContentView. Per-issue values such as thumbnail, date, download state and supplements bind
 * to the item itself, while shared commands and the no-access message bind to the page's view
 * model through LayoutRoot. Converters are looked up by key, first in the view's resources and
 * then in the application's.
 */
using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.ViewModel;

using Microsoft.Maui.Controls;

namespace Syrovex.NewsApp.View;

public partial class CEPaperIssueView : CBaseView<CEPaperIssueViewModel>
{
    private DataTemplate CreateIssueTemplate()
    {
        return new DataTemplate(() =>
        {
            var root = new ContentView();
            // The root carries the accessibility label for the selected carousel item, so the
            // carousel can announce the issue date formatted as a long date via "{0:D}".
            root.SetBinding(AccessibleCarouselViewProperties.SelectedItemAccessibilityLabelProperty,
                new Binding("Date", stringFormat: "{0:D}"));

            var preview = new IssuePreviewControl
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            // If the key is in neither dictionary, FindTemplateResource returns null and the
            // binding has no converter, so the raw value is passed through.
            preview.SetBinding(IssuePreviewControl.ThumbnailSourceProperty,
                new Binding("ThumbPath", converter: (IValueConverter)FindTemplateResource("cnvImage")));
            preview.SetBinding(IssuePreviewControl.IsPermanentProperty, new Binding("Permanent"));
            preview.SetBinding(IssuePreviewControl.IsDownloadedProperty, new Binding("Downloaded"));
            // MayRead is the inverse of NotPermitted, produced by the boolean-inverter converter.
            preview.SetBinding(IssuePreviewControl.MayReadProperty,
                new Binding("NotPermitted", converter: (IValueConverter)FindTemplateResource("cnvBoolInverter")));
            // Each item's binding context is the issue, not the view model, so view-model members
            // are reached through LayoutRoot's BindingContext.
            preview.SetBinding(IssuePreviewControl.NoAccessMessageProperty,
                new Binding("BindingContext.NotPermittedShortMessage", source: LayoutRoot));
            preview.SetBinding(IssuePreviewControl.DateProperty, new Binding("Date"));
            preview.SetBinding(IssuePreviewControl.CommandProperty,
                new Binding("BindingContext.ShowIssueCommand", source: LayoutRoot));
            // "." passes the whole issue item as the parameter, so ShowIssueCommand receives the
            // tapped issue.
            preview.SetBinding(IssuePreviewControl.CommandParameterProperty, new Binding("."));
            preview.SetBinding(IssuePreviewControl.PermanentCommandProperty,
                new Binding("BindingContext.PermanentCommand", source: LayoutRoot));
            preview.SetBinding(IssuePreviewControl.PermanentCommandParameterProperty, new Binding("."));
            preview.SetBinding(IssuePreviewControl.SupplementsCommandProperty,
                new Binding("BindingContext.SupplementsTapped", source: LayoutRoot));
            preview.SetBinding(IssuePreviewControl.SupplementsButtonTextProperty, new Binding("NbSupplements"));
            preview.SetBinding(IssuePreviewControl.SupplementsButtonShortTextProperty, new Binding("NbSupplementsShort"));
            preview.SetBinding(IssuePreviewControl.IsSupplementsButtonVisibleProperty, new Binding("HasSupplements"));
            preview.SetBinding(IssuePreviewControl.IssueNameProperty, new Binding("Name"));
            // The issue name is bound, but its visibility is fixed to hidden for every item.
            preview.SetValue(IssuePreviewControl.IsIssueNameVisibleProperty, false);

            root.Content = preview;
            return root;
        });
    }

    /// <summary>
    /// The view's own resources are searched first, so a local key shadows an application resource
    /// with the same name.
    /// </summary>
    private object FindTemplateResource(string key)
    {
        if (Resources != null && Resources.TryGetValue(key, out var value))
            return value;
        if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;
        return null;
    }
}
