/*
 * Backs the carousel with an empty FrameLayout whose ContentDescription mirrors the attached label
 * property. The label is copied once when an element is attached and again each time that property
 * changes. The label is what screen readers read for the carousel.
 */
using System.ComponentModel;
using Android.Content;
using CarouselView.Maui;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Syrovex.NewsApp.Controls;

namespace Syrovex.NewsApp.Platforms.Android.Controls
{
    /// <summary>
    /// The carousel's view; screen readers read the selected item's label (AccessibleCarouselViewProperties).
    /// </summary>
    public class AccessibleCarouselViewRenderer : ViewRenderer<CarouselViewControl, global::Android.Widget.FrameLayout>
    {
        public AccessibleCarouselViewRenderer(Context oContext) : base(oContext)
        {
        }

        /// <summary>
        /// The frame has no children here; it exists to carry the content description.
        /// </summary>
        protected override global::Android.Widget.FrameLayout CreateNativeControl() => new global::Android.Widget.FrameLayout(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<CarouselViewControl> oEventArgs)
        {
            base.OnElementChanged(oEventArgs);
            // Sets the label as soon as an element is attached, before any property change
            // arrives.
            UpdateAccessibilityLabel();
        }

        protected override void OnElementPropertyChanged(object oSender, PropertyChangedEventArgs oEA)
        {
            base.OnElementPropertyChanged(oSender, oEA);
            // Only the attached label property triggers an update, so other property changes leave
            // the description alone.
            if (oEA.PropertyName == AccessibleCarouselViewProperties.SelectedItemAccessibilityLabelProperty.PropertyName)
            {
                UpdateAccessibilityLabel();
            }
        }

        private void UpdateAccessibilityLabel()
        {
            // Before the native control exists, or once the element is gone, there is nothing to
            // label, so the call is skipped.
            if (Control != null && Element != null)
            {
                Control.ContentDescription = AccessibleCarouselViewProperties.GetSelectedItemAccessibilityLabel(Element);
            }
        }
    }
}
