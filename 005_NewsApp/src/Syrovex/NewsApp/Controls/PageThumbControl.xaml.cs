/*
 * Shows a page thumbnail made of an image, a name and a page label, and exposes each of these as a
 * bindable property so it can be bound from XAML. Each property-changed callback passes the new
 * value to the matching CLR setter. That setter stores the value and pushes it into the child
 * controls m_ctrlName, m_ctrlPageNo or m_ctrlPageImage. Changes to Name or PageNo also rebuild the
 * accessibility name. Tapping the image raises ThumbnailClicked with the current ThumbId.
 */
namespace Syrovex.NewsApp.Controls
{
    using System;
    using Syrovex.NewsApp.Util;
    using Syrovex.NewsApp.Converter;
    using Syrovex.NewsApp.View;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;

    public partial class CPageThumbControl : ContentView
    {
        public static readonly BindableProperty ThumbIdProperty = BindableProperty.Create("ThumbId", typeof(int), typeof(CPageThumbControl), Values.InvalidId, propertyChanged: OnThumbIdChanged);
        public static readonly BindableProperty NameProperty = BindableProperty.Create("Name", typeof(string), typeof(CPageThumbControl), string.Empty, propertyChanged: OnNameChanged);
        public static readonly BindableProperty PageNoProperty = BindableProperty.Create("PageNo", typeof(int), typeof(CPageThumbControl), 0, propertyChanged: OnPageNoChanged);
        /// <summary>
        /// The non-empty default differs from an empty or real path, so the first path assigned,
        /// even an empty one, reaches OnImagePathChanged and loads the image.
        /// </summary>
        public static readonly BindableProperty ImagePathProperty = BindableProperty.Create("ImagePath", typeof(string), typeof(CPageThumbControl), "force intial update", propertyChanged: OnImagePathChanged);

        /// <inheritdoc />
        public CPageThumbControl()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates the m_ctrl child controls used
            // here.
            InitControls();
        }

        public event EventHandler<int>? ThumbnailClicked;

        public int ThumbId
        {
            get
            {
                return (int)GetValue(ThumbIdProperty);
            }

            set
            {
                SetValue(ThumbIdProperty, value);
            }
        }

        public string Name
        {
            get
            {
                return (string)GetValue(NameProperty);
            }

            set
            {
                SetValue(NameProperty, value);
                // The child control is updated both here and through the callback, so the display
                // follows whether the value arrives by this setter or by a binding.
                m_ctrlName.Text = value;
            }
        }

        public int PageNo
        {
            get
            {
                return (int)GetValue(PageNoProperty);
            }

            set
            {
                SetValue(PageNoProperty, value);
                m_ctrlPageNo.Text = $"{Syrovex.NewsApp.Resources.Strings.Page} {value}";
                // The page label stays hidden for the default 0 and for any negative number; a
                // PageNo of 3 shows it.
                m_ctrlPageNo.IsVisible = value > 0;
            }
        }

        public string ImagePath
        {
            get
            {
                return (string)GetValue(ImagePathProperty);
            }

            set
            {
                SetValue(ImagePathProperty, value);
                // A new converter is built on every assignment, given an embedded image resource
                // name, and turns the path string into an ImageSource.
                m_ctrlPageImage.Source = (ImageSource)new CImageSourceConverter("Syrovex.NewsApp.Resources.Embedded.file_missing.png").Convert(value, typeof(ImageSource), null, System.Globalization.CultureInfo.CurrentCulture);
            }
        }

        private static void OnThumbIdChanged(BindableObject oBindable, object oOldValue, object oNewValue)
        {
            if (oOldValue is not int || oNewValue is not int iNewValue)
            {
                return;
            }

            var ctrlThumb = oBindable as CPageThumbControl;
            if (ctrlThumb != null)
            {
                // Calling the setter again makes SetValue store an equal value, which raises no
                // further change, so the callback does not loop.
                ctrlThumb.ThumbId = iNewValue;
            }
        }

        private static void OnNameChanged(BindableObject oBindable, object oOldValue, object oNewValue)
        {
            // Setting Name to null fails this pattern and returns early, so the displayed text and
            // the accessibility label keep their previous values.
            if (oOldValue is not string || oNewValue is not string sNewValue)
            {
                return;
            }

            var ctrlThumb = oBindable as CPageThumbControl;
            if (ctrlThumb != null)
            {
                ctrlThumb.Name = sNewValue;
                ctrlThumb.UpdateAccessibilityLabel();
            }
        }

        private static void OnPageNoChanged(BindableObject oBindable, object oOldValue, object oNewValue)
        {
            if (oOldValue is not int || oNewValue is not int iNewValue)
            {
                return;
            }

            var ctrlThumb = oBindable as CPageThumbControl;
            if (ctrlThumb != null)
            {
                ctrlThumb.PageNo = iNewValue;
                ctrlThumb.UpdateAccessibilityLabel();
            }
        }

        private static void OnImagePathChanged(BindableObject oBindable, object oOldValue, object oNewValue)
        {
            // A null path returns here, so the previous image stays shown.
            if (oOldValue is not string || oNewValue is not string sNewValue)
            {
                return;
            }

            var ctrlThumb = oBindable as CPageThumbControl;
            if (ctrlThumb != null)
            {
                ctrlThumb.ImagePath = sNewValue;
            }
        }

        private void InitControls()
        {
            m_ctrlName.Text = string.Empty;
            m_ctrlPageNo.Text = string.Empty;

            TapGestureRecognizer tapGestureRecognizer = new();
            tapGestureRecognizer.Tapped += (oSender, oEventArgs) =>
            {
                // ThumbId is read when the tap happens, so a later change to ThumbId is what gets
                // reported.
                ThumbnailClicked?.Invoke(this, ThumbId);
            };
            // The recognizer sits only on the image, so tapping the name or page label raises
            // nothing.
            m_ctrlPageImage.GestureRecognizers.Add(tapGestureRecognizer);
        }

        private void UpdateAccessibilityLabel()
        {
            string accessibilityLabel = string.Empty;

            // With PageNo 3 and Name "Sports" this gives the formatted page text followed by ":
            // Sports". An empty Name leaves the formatted text followed by a single space.
            accessibilityLabel = string.Format(Syrovex.NewsApp.Resources.Strings.PageAccessibilityLabel, PageNo) + (Name.IsNullOrEmpty() ? string.Empty : ":") + " " + Name;
            AutomationProperties.SetName(this, accessibilityLabel);
        }
    }
}
