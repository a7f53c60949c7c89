/*
 * Two platform effects toggle an Android accessibility property on the element's native view when
 * attached, and restore it when detached. Both resolve the view the same way and do nothing if
 * there is none.
 */
using Android.Views;
using Microsoft.Maui.Controls.Platform;

namespace Syrovex.NewsApp.Droid.Controls
{
    /// <summary>
    /// Removes the element (and what it holds) from what screen readers see.
    /// </summary>
    public class HideAccessibilityEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            // Prefers the platform control and falls back to the container. Anything that is not
            // an Android View leaves the effect inert.
            Android.Views.View oView = (Control ?? Container) as Android.Views.View;
            if (oView != null)
            {
                // NoHideDescendants hides the view together with every child from accessibility
                // services.
                oView.ImportantForAccessibility = ImportantForAccessibility.NoHideDescendants;
            }
        }

        protected override void OnDetached()
        {
            Android.Views.View oView = (Control ?? Container) as Android.Views.View;
            if (oView != null)
            {
                // Auto lets the system decide again, instead of forcing the view to be visible to
                // screen readers.
                oView.ImportantForAccessibility = ImportantForAccessibility.Auto;
            }
        }
    }

    /// <summary>
    /// Marks the element as selected, so screen readers announce it as such.
    /// </summary>
    public class IsSelectedAccessibilityEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            Android.Views.View oView = (Control ?? Container) as Android.Views.View;
            if (oView != null)
            {
                // Selected is what screen readers announce. Detaching sets it back to false, not
                // to any earlier value.
                oView.Selected = true;
            }
        }

        protected override void OnDetached()
        {
            Android.Views.View oView = (Control ?? Container) as Android.Views.View;
            if (oView != null)
            {
                oView.Selected = false;
            }
        }
    }
}
