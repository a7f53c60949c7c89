/*
 * Declares an attached string property that any BindableObject can carry, defaulting to empty,
 * with static get and set helpers for XAML and code.
 */
namespace Syrovex.NewsApp.Controls;

public static class AccessibleCarouselViewProperties
{
    public static readonly BindableProperty SelectedItemAccessibilityLabelProperty =
        BindableProperty.CreateAttached("SelectedItemAccessibilityLabel", typeof(string), typeof(AccessibleCarouselViewProperties), string.Empty);

    public static string GetSelectedItemAccessibilityLabel(BindableObject oView)
    {
        // A null view returns null rather than the empty default.
        return (string)oView?.GetValue(SelectedItemAccessibilityLabelProperty);
    }

    public static void SetSelectedItemAccessibilityLabel(BindableObject oView, string strValue)
    {
        // A null view makes this call do nothing.
        oView?.SetValue(SelectedItemAccessibilityLabelProperty, strValue);
    }
}
