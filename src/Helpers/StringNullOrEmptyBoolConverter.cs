using System;
using System.Globalization;
using Xamarin.Forms;

namespace LorraLia.Helpers
{
    /// <summary>
    /// True when the string has text, so a detail row hides when its value is empty.
    /// </summary>
    public class StringNullOrEmptyBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value as string);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
