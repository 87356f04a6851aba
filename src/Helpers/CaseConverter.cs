/*
 * One-way binding converter: Convert upper-cases the value's ToString text with the current
 * culture's rules and passes null through; ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace LorraLia.Helpers
{
    /// <summary>
    /// Shows a text in upper case.
    /// </summary>
    public class CaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString().ToUpper();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
