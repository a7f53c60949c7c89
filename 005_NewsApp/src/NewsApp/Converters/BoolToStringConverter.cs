/*
 * Lets a binding show one of two configured texts for a bool, and map the text back.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace NewsApp.Converters
{
    /// <summary>
    /// Gives TrueString for true and FalseString otherwise.
    /// </summary>
    public class BoolToStringConverter : IValueConverter
    {
        public string TrueString { get; set; }
        public string FalseString { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or a non-bool value also gives FalseString.
            return value is bool b && b ? TrueString : FalseString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Gives true only for a value equal to TrueString; any other value gives false.
            return Equals(value, TrueString);
        }
    }
}
