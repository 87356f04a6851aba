// Stand-in for FFImageLoading.Forms (not served on NuGet): the cached image view the pages use.
// It is a plain Xamarin.Forms Image; the caching and fade options are kept as bindable
// properties so the pages can set them, and nothing here loads or caches pictures.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public static readonly BindableProperty DownsampleToViewSizeProperty =
            BindableProperty.Create(nameof(DownsampleToViewSize), typeof(bool), typeof(CachedImage), false);

        public static readonly BindableProperty FadeAnimationForCachedImagesProperty =
            BindableProperty.Create(nameof(FadeAnimationForCachedImages), typeof(bool), typeof(CachedImage), true);

        public static readonly BindableProperty FadeAnimationEnabledProperty =
            BindableProperty.Create(nameof(FadeAnimationEnabled), typeof(bool), typeof(CachedImage), true);

        public bool DownsampleToViewSize
        {
            get { return (bool)GetValue(DownsampleToViewSizeProperty); }
            set { SetValue(DownsampleToViewSizeProperty, value); }
        }

        public bool FadeAnimationForCachedImages
        {
            get { return (bool)GetValue(FadeAnimationForCachedImagesProperty); }
            set { SetValue(FadeAnimationForCachedImagesProperty, value); }
        }

        public bool FadeAnimationEnabled
        {
            get { return (bool)GetValue(FadeAnimationEnabledProperty); }
            set { SetValue(FadeAnimationEnabledProperty, value); }
        }
    }
}
