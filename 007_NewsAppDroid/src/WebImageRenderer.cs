/*
 * Loads a web image's URL into the native image view. When the element asks for it, the renderer
 * collapses the element to zero height while the URL is empty and restores the earlier height once
 * a URL arrives.
 */
using System;
using Android.Widget;
using Android.Graphics;
using UniversalImageLoader.Core;
using Xamarin.Forms.Platform.Android;
using System.ComponentModel;
using Xamarin.Forms;
using NewsApp.Droid;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewsApp.WebImage), typeof(NewsApp.Droid.WebImageRenderer))]
namespace NewsApp.Droid
{
    public class WebImageRenderer : ImageRenderer
    {
        private double _heightRequestBeforeCollapse;

        private WebImage WebImage
        {
            get
            {
                return (WebImage)Element;
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);

            SetImage(WebImage.ImageUrl);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == "ImageUrl")
            {
                SetImage(WebImage.ImageUrl);
            }
        }

        private void SetImage(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                if (WebImage.CollapseIfEmpty)
                {
                    _heightRequestBeforeCollapse = WebImage.HeightRequest;
                    WebImage.HeightRequest = 0;
                }

                return;
            }

            // A stored value near zero means there is nothing to restore. For example,
            // HeightRequest 200 with an empty URL stores 200 and sets 0; the next non-empty URL
            // sets 200 back and clears the store.
            if (Math.Abs(_heightRequestBeforeCollapse) >= 0.00001)
            {
                WebImage.HeightRequest = _heightRequestBeforeCollapse;
                _heightRequestBeforeCollapse = 0;
            }

            // Before the native control exists, only the height is adjusted.
            if (Control != null)
            {
                ImageLoader.Load(url, Control);
            }
        }
    }
}
