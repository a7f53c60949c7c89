using System;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// An image loaded from a web address. With CollapseIfEmpty the platform renderer gives it no
    /// height while there is no address.
    /// </summary>
    public class WebImage : Image
    {
        public static readonly BindableProperty ImageUrlProperty = BindableProperty.Create(nameof(ImageUrl), typeof(string), typeof(WebImage), null,
            propertyChanged: (bindable, oldValue, newValue) => ((WebImage)bindable).OnImageUrlChanged((string)newValue));

        public static readonly BindableProperty CollapseIfEmptyProperty = BindableProperty.Create(nameof(CollapseIfEmpty), typeof(bool), typeof(WebImage), false);

        public string ImageUrl
        {
            get { return (string)GetValue(ImageUrlProperty); }
            set { SetValue(ImageUrlProperty, value); }
        }

        public bool CollapseIfEmpty
        {
            get { return (bool)GetValue(CollapseIfEmptyProperty); }
            set { SetValue(CollapseIfEmptyProperty, value); }
        }

        private void OnImageUrlChanged(string url)
        {
            Uri uri;
            Source = Uri.TryCreate(url, UriKind.Absolute, out uri) ? ImageSource.FromUri(uri) : null;
        }
    }
}
