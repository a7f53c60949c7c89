using Xamarin.Forms;

namespace NewsApp
{
    public enum CustomTimePickerTextAligment
    {
        Left,
        Center,
        Right,
    }

    /// <summary>
    /// A time picker drawn in the app's colours by the platform renderer, with its text aligned as
    /// TextAligment says.
    /// </summary>
    public class CustomTimePicker : TimePicker
    {
        public static readonly BindableProperty TextAligmentProperty = BindableProperty.Create(nameof(TextAligment), typeof(CustomTimePickerTextAligment), typeof(CustomTimePicker), CustomTimePickerTextAligment.Left);

        public CustomTimePickerTextAligment TextAligment
        {
            get { return (CustomTimePickerTextAligment)GetValue(TextAligmentProperty); }
            set { SetValue(TextAligmentProperty, value); }
        }
    }
}
