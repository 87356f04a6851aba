/*
 * Keeps a horizontal, centred row of indicator images in step with six bindable properties: a
 * change to any of them calls Redraw, which rebuilds the whole row from ItemsSource. Each item
 * gets one Image sized by IndicatorHeight and IndicatorWidth, showing SelectedIndicator at index
 * Position and UnselectedIndicator elsewhere.
 */
using System.Collections;
using Xamarin.Forms;

namespace LorraLia
{
    /// <summary>
    /// A row of dots under the home carousel, one for each slide: the dot at Position shows
    /// SelectedIndicator and the others UnselectedIndicator.
    /// </summary>
    public class CarouselIndicators : StackLayout
    {
        /// <summary>
        /// All six properties share Redraw, so setting several in a row rebuilds the images once
        /// per change; the 0.0 size defaults request zero-sized images until a size is set.
        /// </summary>
        public static readonly BindableProperty IndicatorHeightProperty = BindableProperty.Create(nameof(IndicatorHeight), typeof(double), typeof(CarouselIndicators), 0.0, propertyChanged: Redraw);
        public static readonly BindableProperty IndicatorWidthProperty = BindableProperty.Create(nameof(IndicatorWidth), typeof(double), typeof(CarouselIndicators), 0.0, propertyChanged: Redraw);
        public static readonly BindableProperty SelectedIndicatorProperty = BindableProperty.Create(nameof(SelectedIndicator), typeof(string), typeof(CarouselIndicators), null, propertyChanged: Redraw);
        public static readonly BindableProperty UnselectedIndicatorProperty = BindableProperty.Create(nameof(UnselectedIndicator), typeof(string), typeof(CarouselIndicators), null, propertyChanged: Redraw);
        /// <summary>
        /// Position is a zero-based index; a value outside 0 to count-1 leaves every image
        /// unselected.
        /// </summary>
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselIndicators), 0, propertyChanged: Redraw);
        /// <summary>
        /// Only replacing ItemsSource triggers a redraw; items added to or removed from the same
        /// collection are not seen until some property changes.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselIndicators), null, propertyChanged: Redraw);

        public CarouselIndicators()
        {
            Orientation = StackOrientation.Horizontal;
            HorizontalOptions = LayoutOptions.Center;
        }

        public double IndicatorHeight
        {
            get { return (double)GetValue(IndicatorHeightProperty); }
            set { SetValue(IndicatorHeightProperty, value); }
        }

        public double IndicatorWidth
        {
            get { return (double)GetValue(IndicatorWidthProperty); }
            set { SetValue(IndicatorWidthProperty, value); }
        }

        public string SelectedIndicator
        {
            get { return (string)GetValue(SelectedIndicatorProperty); }
            set { SetValue(SelectedIndicatorProperty, value); }
        }

        public string UnselectedIndicator
        {
            get { return (string)GetValue(UnselectedIndicatorProperty); }
            set { SetValue(UnselectedIndicatorProperty, value); }
        }

        public int Position
        {
            get { return (int)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Clears first, so no image from the last layout survives. Example: three items and
        /// Position 1 give Unselected, Selected, Unselected.
        /// </summary>
        static void Redraw(BindableObject bindable, object oldValue, object newValue)
        {
            var indicators = (CarouselIndicators)bindable;
            indicators.Children.Clear();
            // A null source leaves the row empty.
            if (indicators.ItemsSource == null)
                return;

            var index = 0;
            foreach (var item in indicators.ItemsSource)
            {
                // index++ compares before incrementing, so the first item is checked against 0.
                indicators.Children.Add(new Image
                {
                    HeightRequest = indicators.IndicatorHeight,
                    WidthRequest = indicators.IndicatorWidth,
                    Source = index++ == indicators.Position ? indicators.SelectedIndicator : indicators.UnselectedIndicator
                });
            }
        }
    }
}
