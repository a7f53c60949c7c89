/*
 * Shows a product image inside a reusable view and lets bound integer offsets shift that image.
 * When a bound offset changes, the change is copied onto the image's translation. Taps are
 * re-raised as a ProductClicked event.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NewsApp.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProductDisplay : ContentView
    {
        /// <summary>
        /// Integer offset defaulting to 0, so the image is not shifted unless a value is bound or
        /// set.
        /// </summary>
        public static readonly BindableProperty ImageOffsetYProperty = BindableProperty.Create("ImageOffsetY", typeof(int),
               typeof(ProductDisplay), 0, BindingMode.OneWay);

        public int ImageOffsetY
        {
            get { return (int)GetValue(ImageOffsetYProperty); }
            set { SetValue(ImageOffsetYProperty, value); }
        }

        public static readonly BindableProperty ImageOffsetXProperty = BindableProperty.Create("ImageOffsetX", typeof(int),
               typeof(ProductDisplay), 0, BindingMode.OneWay);

        public int ImageOffsetX
        {
            get { return (int)GetValue(ImageOffsetXProperty); }
            set { SetValue(ImageOffsetXProperty, value); }
        }

        public ProductDisplay()
        {
            InitializeComponent();
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Properties are matched by registered name, so an ImageOffsetY change of 12 moves
            // ProductImage down 12 units; other property changes leave the translation alone.
            if (propertyName == ImageOffsetYProperty.PropertyName)
            {
                ProductImage.TranslationY = ImageOffsetY;
            }
            else if (propertyName == ImageOffsetXProperty.PropertyName)
            {
                ProductImage.TranslationX = ImageOffsetX;
            }
        }

        public event EventHandler ProductClicked;

        private void TapProductGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Sender is this view rather than the gesture recognizer; with no subscribers the call
            // does nothing.
            ProductClicked?.Invoke(this, new EventArgs());
        }
    }
}
