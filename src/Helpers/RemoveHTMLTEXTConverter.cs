using System;
using System.Globalization;

namespace LorraLia.Helpers
{
    /// <summary>
    /// Shows an HTML text with its tags dropped, in upper case.
    /// </summary>
    public class RemoveHTMLTEXTConverter : RemoveHTMLTEXTConverterNotUpper
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (base.Convert(value, targetType, parameter, culture) as string)?.ToUpper();
        }
    }
}
