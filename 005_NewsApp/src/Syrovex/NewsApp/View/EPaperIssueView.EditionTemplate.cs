/*
 * Builds the list cell for one edition as two overlapping labels that both show the edition's
 * display name with swapped colours. The cell's binding context is a CEdition. The card label's
 * opacity follows the edition's Opacity, so the coloured banner underneath shows through as the
 * card fades.
 */
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui.Controls.Internals;

namespace Syrovex.NewsApp.View;

public partial class CEPaperIssueView : CBaseView<CEPaperIssueViewModel>
{
    /// <summary>
    /// Builds the cell that shows one edition.
    /// </summary>
    private sealed class EditionTemplate
    {
        /// <summary>
        /// Each call returns a new ViewCell with its own labels and bindings.
        /// </summary>
        internal object LoadDataTemplate()
        {
            // The banner sits underneath: base-colour background with white text.
            var bannerLabel = new Syrovex.NewsApp.Controls.CAutoFitLabel()
            {
                Margin = new Thickness(10, 10, 10, 0),
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = Syrovex.NewsApp.Util.Colors.BaseColor,
                FontSize =
                    Microsoft.Maui.Controls.Device.GetNamedSize(NamedSize.Medium,
                        typeof(Syrovex.NewsApp.Controls.CAutoFitLabel)),
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.NoWrap,
                TextColor = Microsoft.Maui.Graphics.Colors.White
            };
            // When the context is null, the getter returns a default tuple, so the binding counts
            // as unresolved rather than showing a value. The handler entry makes the text refresh
            // when DisplayName changes.
            bannerLabel.SetBinding(Label.TextProperty,
                new TypedBinding<Model.CEdition, string>(a => a != null ? (a.DisplayName, true) : default, null,
                    new[] { new Tuple<Func<Model.CEdition, object>, string>(m => m, nameof(Model.CEdition.DisplayName)) }));
            // Both labels carry the same name, so the banner is left out of the accessibility tree
            // and screen readers read it once.
            AutomationProperties.SetIsInAccessibleTree(bannerLabel, false);

            // The card is the inverse: white background, base-colour text, fixed at 100 units
            // high.
            var cardLabel = new Syrovex.NewsApp.Controls.CAutoFitLabel()
            {
                HeightRequest = 100.0,
                Margin = new Thickness(10, 10, 10, 0),
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center,
                BackgroundColor = Microsoft.Maui.Graphics.Colors.White,
                FontSize =
                    Microsoft.Maui.Controls.Device.GetNamedSize(NamedSize.Medium,
                        typeof(Syrovex.NewsApp.Controls.CAutoFitLabel)),
                LineBreakMode = LineBreakMode.NoWrap,
                FontAttributes = FontAttributes.Bold,
                TextColor = Syrovex.NewsApp.Util.Colors.BaseColor
            };
            // The getter reads Opacity, and the setter writes it back when the binding pushes a
            // value to the source.
            cardLabel.SetBinding(VisualElement.OpacityProperty,
                new TypedBinding<Model.CEdition, double>(a => a != null ? (a.Opacity, true) : default,
                    (a, c) =>
                    {
                        // A null context has nowhere to store the value, so the update is dropped.
                        if (a != null)
                        {
                            a.Opacity = c;
                        }
                    },
                    new[] { new Tuple<Func<Model.CEdition, object>, string>(m => m, nameof(Model.CEdition.Opacity)) }));
            cardLabel.SetBinding(Label.TextProperty,
                new TypedBinding<Model.CEdition, string>(a => a != null ? (a.DisplayName, true) : default, null,
                    new[] { new Tuple<Func<Model.CEdition, object>, string>(m => m, nameof(Model.CEdition.DisplayName)) }));

            // The grid has no row or column definitions, so both labels share one cell. The card
            // is added second and draws on top of the banner.
            return new ViewCell
            {
                View = new Grid()
                {
                    VerticalOptions = LayoutOptions.Fill,
                    HorizontalOptions = LayoutOptions.Fill,
                    Children =
                    {
                        bannerLabel,
                        cardLabel
                    }
                }
            };
        }
    }
}
