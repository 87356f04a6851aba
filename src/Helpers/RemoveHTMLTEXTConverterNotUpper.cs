/*
 * Binding converter that cuts every span from a '<' to the next '>' out of the value's ToString
 * text; null stays null and ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace LorraLia.Helpers
{
    /// <summary>
    /// Shows an HTML text with its tags dropped.
    /// </summary>
    public class RemoveHTMLTEXTConverterNotUpper : IValueConverter
    {
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Example: "<p>texto</p>" gives "texto".
            return value == null ? null : Regex.Replace(value.ToString(), "<[^>]*>", string.Empty);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
