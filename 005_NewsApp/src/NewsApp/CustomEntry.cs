/*
 * Adds bindable properties to Entry for a platform renderer to read: a completed command, a font
 * name, a border flag, an input type, a return key type and a placeholder alignment. Each property
 * wraps GetValue and SetValue on its static BindableProperty, so view models can bind them, as
 * ChangeUrlPage binds CompletedCommand.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace NewsApp
{
    /// <summary>
    /// An entry whose font, border, keyboard, return key and placeholder alignment the platform
    /// renderer sets; CompletedCommand runs when the return key is pressed.
    /// </summary>
    public class CustomEntry : Entry
    {
        /// <summary>
        /// No command is set by default.
        /// </summary>
        public static readonly BindableProperty CompletedCommandProperty = BindableProperty.Create(nameof(CompletedCommand), typeof(ICommand), typeof(CustomEntry), null);

        /// <summary>
        /// A null font name means none is set.
        /// </summary>
        public static readonly BindableProperty FontNameProperty = BindableProperty.Create(nameof(FontName), typeof(string), typeof(CustomEntry), null);

        /// <summary>
        /// Entries have a border unless HasBorder is set to false.
        /// </summary>
        public static readonly BindableProperty HasBorderProperty = BindableProperty.Create(nameof(HasBorder), typeof(bool), typeof(CustomEntry), true);

        /// <summary>
        /// An unset input type reads as Default.
        /// </summary>
        public static readonly BindableProperty InputTypeProperty = BindableProperty.Create(nameof(InputType), typeof(CustomEntryInputType), typeof(CustomEntry), CustomEntryInputType.Default);

        /// <summary>
        /// An unset return key type reads as Default.
        /// </summary>
        public static readonly BindableProperty ReturnButtonTypeProperty = BindableProperty.Create(nameof(ReturnButtonType), typeof(CustomEntryReturnButtonType), typeof(CustomEntry), CustomEntryReturnButtonType.Default);

        /// <summary>
        /// The placeholder aligns Left unless set.
        /// </summary>
        public static readonly BindableProperty PlaceholderAligmentProperty = BindableProperty.Create(nameof(PlaceholderAligment), typeof(CustomEntryTextAligment), typeof(CustomEntry), CustomEntryTextAligment.Left);

        /// <summary>
        /// The getter casts the stored value; an unset property gives the default given in the
        /// BindableProperty.Create call above.
        /// </summary>
        public ICommand CompletedCommand
        {
            get { return (ICommand)GetValue(CompletedCommandProperty); }
            set { SetValue(CompletedCommandProperty, value); }
        }

        public string FontName
        {
            get { return (string)GetValue(FontNameProperty); }
            set { SetValue(FontNameProperty, value); }
        }

        public bool HasBorder
        {
            get { return (bool)GetValue(HasBorderProperty); }
            set { SetValue(HasBorderProperty, value); }
        }

        public CustomEntryInputType InputType
        {
            get { return (CustomEntryInputType)GetValue(InputTypeProperty); }
            set { SetValue(InputTypeProperty, value); }
        }

        public CustomEntryReturnButtonType ReturnButtonType
        {
            get { return (CustomEntryReturnButtonType)GetValue(ReturnButtonTypeProperty); }
            set { SetValue(ReturnButtonTypeProperty, value); }
        }

        public CustomEntryTextAligment PlaceholderAligment
        {
            get { return (CustomEntryTextAligment)GetValue(PlaceholderAligmentProperty); }
            set { SetValue(PlaceholderAligmentProperty, value); }
        }
    }
}
