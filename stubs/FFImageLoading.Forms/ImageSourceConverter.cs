// Stand-in for FFImageLoading.Forms (not served on NuGet): turns an image name or address into
// an ImageSource, handing the work on to Xamarin.Forms' own converter.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class ImageSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return new Xamarin.Forms.ImageSourceConverter().ConvertFromInvariantString(value);
        }
    }
}
