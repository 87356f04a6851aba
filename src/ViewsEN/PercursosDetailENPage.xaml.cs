/*
 * Builds, in code, an English detail page for one route, bound to the view model's Item: a
 * scrolling column with photo, title, description, eight lettered detail rows, save and favourite
 * buttons and a banner. The scroll view, a translucent top bar and a bottom banner share one grid
 * cell, so the bars are drawn over the content. Every tap is passed to DetailPageTaps helpers
 * along with the view model's lookup, save and delete methods.
 */
using System;
using FFImageLoading.Forms;
using LorraLia.Helpers;
using LorraLia.ViewModels;
using LorraLia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PercursosDetailENPage : ContentPage
    {
        private CachedImage imgFavor;
        /// <summary>
        /// Top-bar favourite icon; this is the image handed to ToggleFavorite, whichever favourite
        /// control was tapped.
        /// </summary>
        private CachedImage imgFav;
        private PercursosDetailViewModel viewModel;

        public PercursosDetailENPage(PercursosDetailViewModel viewModel)
        {
            InitializeComponent();
            // Bindings created in InitializeComponent resolve only once this context is set.
            BindingContext = this.viewModel = viewModel;
        }

        private void InitializeComponent()
        {
            var htmlConverter = new RemoveHTMLTEXTConverterNotUpper();
            var caseConverter = new RemoveHTMLTEXTConverter();
            var isNullOrEmptyConverter = new StringNullOrEmptyBoolConverter();

            Resources = new ResourceDictionary
            {
                { "htmlConverter", htmlConverter },
                { "caseConverter", caseConverter },
                { "isNullorEmpty", isNullOrEmptyConverter },
                { "ImageSize", new OnPlatform<double> { iOS = 110d, Android = 110d } },
                { "LabelTitle", new OnPlatform<Font> { iOS = Font.SystemFontOfSize(16, FontAttributes.Bold), Android = Font.SystemFontOfSize(14, FontAttributes.Bold) } },
                { "LabelSize", new OnPlatform<double> { iOS = 16d, Android = 16d } },
                { "LabelTitleFamily", new OnPlatform<string> { iOS = "Bold", Android = "Bold" } },
                { "LabelSubtitleSize", new OnPlatform<double> { iOS = 12d, Android = 10d } },
                { "btnSize", new OnPlatform<double> { iOS = 12d, Android = 12d } }
            };

            Title = (string)new TranslateExtension { Text = "Routes" }.ProvideValue(null);
            BackgroundColor = Color.White;

            // Route photo
            var routeImage = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                DownsampleToViewSize = true,
                FadeAnimationForCachedImages = false,
                FadeAnimationEnabled = false,
                HeightRequest = 300d,
                WidthRequest = 300d,
                Margin = new Thickness(0d, 0d, 0d, -50d)
            };
            Grid.SetRow(routeImage, 0);
            routeImage.SetBinding(CachedImage.SourceProperty, new Binding("Item.img"));

            var imageLayout = new AbsoluteLayout();
            imageLayout.Children.Add(routeImage);

            // Title and description
            var titleLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 20d,
                FontAttributes = FontAttributes.Bold
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Item.titulo_en", converter: caseConverter));

            var titleLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0d),
                Margin = new Thickness(10d, 0d, 10d, 10d)
            };
            titleLayout.Children.Add(titleLabel);

            var descriptionLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 14d,
                Margin = new Thickness(0d),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Item.descricao_en", converter: htmlConverter));

            var descriptionLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0d),
                Margin = new Thickness(10d, 0d, 10d, 10d)
            };
            descriptionLayout.Children.Add(descriptionLabel);

            var detailsLayout = new StackLayout
            {
                Padding = new Thickness(0d),
                Margin = new Thickness(0d),
                Spacing = 0d
            };
            detailsLayout.Children.Add(titleLayout);
            detailsLayout.Children.Add(descriptionLayout);
            detailsLayout.Children.Add(CreateDetailRow("A:", "Item.a_en", new Thickness(10d, 0d, 0d, 0d), isNullOrEmptyConverter, htmlConverter));
            detailsLayout.Children.Add(CreateDetailRow("B:", "Item.b_en", new Thickness(10d, 0d, 0d, 0d), isNullOrEmptyConverter, htmlConverter));
            detailsLayout.Children.Add(CreateDetailRow("C:", "Item.c_en", new Thickness(10d, 0d, 0d, 0d), isNullOrEmptyConverter, htmlConverter));
            detailsLayout.Children.Add(CreateDetailRow("D:", "Item.d_en", new Thickness(10d, 0d, 0d, 0d), isNullOrEmptyConverter, htmlConverter));
            detailsLayout.Children.Add(CreateDetailRow("E:", "Item.e_en", new Thickness(10d, 0d, 0d, 0d), isNullOrEmptyConverter, htmlConverter));
            detailsLayout.Children.Add(CreateDetailRow("F:", "Item.f_en", new Thickness(10d, 0d, 0d, 0d), isNullOrEmptyConverter, htmlConverter));
            detailsLayout.Children.Add(CreateDetailRow("G:", "Item.g_en", new Thickness(10d, 0d, 0d, 0d), isNullOrEmptyConverter, htmlConverter));
            detailsLayout.Children.Add(CreateDetailRow("H:", "Item.h_en", new Thickness(10d, 0d, 0d, 10d), isNullOrEmptyConverter, htmlConverter));

            var detailsFrame = new Frame
            {
                IsClippedToBounds = false,
                HasShadow = false,
                CornerRadius = 40f,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = detailsLayout
            };

            // Save and favourite buttons
            var buttonsGrid = new Grid
            {
                Padding = new Thickness(0d),
                ColumnSpacing = 7d
            };
            buttonsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(90d) });
            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(95d) });
            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(95d) });

            var saveButton = new CachedImage
            {
                Aspect = Aspect.Fill,
                HeightRequest = 90d,
                WidthRequest = 95d,
                DownsampleToViewSize = true,
                Source = "buttonDORotaEN.jpg"
            };
            Grid.SetRow(saveButton, 0);
            Grid.SetColumn(saveButton, 0);
            var saveTap = new TapGestureRecognizer();
            saveTap.Tapped += OnTappedSave;
            saveButton.GestureRecognizers.Add(saveTap);
            buttonsGrid.Children.Add(saveButton);

            var favouriteButton = new CachedImage
            {
                Aspect = Aspect.Fill,
                HeightRequest = 90d,
                WidthRequest = 95d,
                DownsampleToViewSize = true,
                Source = "buttonFAVORITOSEN.jpg"
            };
            Grid.SetRow(favouriteButton, 0);
            Grid.SetColumn(favouriteButton, 1);
            var favouriteButtonTap = new TapGestureRecognizer();
            favouriteButtonTap.Tapped += TapGestureRecognizer_Tapped_4;
            favouriteButton.GestureRecognizers.Add(favouriteButtonTap);
            buttonsGrid.Children.Add(favouriteButton);
            imgFavor = favouriteButton;

            var buttonsLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d,
                Padding = new Thickness(80d, 0d, 80d, 10d),
                Margin = new Thickness(0d),
                Orientation = StackOrientation.Horizontal
            };
            buttonsLayout.Children.Add(buttonsGrid);

            // Funding banner
            var fundingImage = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 80d,
                Margin = new Thickness(0d),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                DownsampleToViewSize = true,
                Source = "barra_feder.jpg"
            };

            var footerLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0d, 0d, 0d, 60d),
                Spacing = 0d
            };
            footerLayout.Children.Add(fundingImage);

            var contentLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            contentLayout.Children.Add(imageLayout);
            contentLayout.Children.Add(detailsFrame);
            contentLayout.Children.Add(buttonsLayout);
            contentLayout.Children.Add(footerLayout);

            var scrollView = new ScrollView { Content = contentLayout };

            // Top bar
            var topGrid = new Grid
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0d)
            };
            topGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55d) });
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35d) });
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35d) });
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35d) });

            var backImage = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                DownsampleToViewSize = true,
                Source = "seta_voltaratras.png",
                HeightRequest = 35d,
                WidthRequest = 35d
            };
            Grid.SetRow(backImage, 0);
            Grid.SetColumn(backImage, 0);
            var backTap = new TapGestureRecognizer();
            backTap.Tapped += TapGestureRecognizer_Tapped;
            backImage.GestureRecognizers.Add(backTap);
            topGrid.Children.Add(backImage);

            var favouriteIcon = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                DownsampleToViewSize = true,
                Margin = new Thickness(0d, 0d, 5d, 0d),
                HeightRequest = 35d,
                WidthRequest = 35d,
                Source = "favoritos.png"
            };
            Grid.SetRow(favouriteIcon, 0);
            Grid.SetColumn(favouriteIcon, 3);
            var favouriteIconTap = new TapGestureRecognizer();
            favouriteIconTap.Tapped += TapGestureRecognizer_Tapped_4;
            favouriteIcon.GestureRecognizers.Add(favouriteIconTap);
            topGrid.Children.Add(favouriteIcon);
            imgFav = favouriteIcon;

            var topBar = new StackLayout
            {
                BackgroundColor = Color.FromRgba(5, 5, 5, 51),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d,
                Padding = new Thickness(0d),
                HeightRequest = 50d,
                Orientation = StackOrientation.Horizontal
            };
            topBar.Children.Add(topGrid);

            // Bottom banner
            var bottomBar = new StackLayout
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d,
                Padding = new Thickness(0d),
                BackgroundColor = Color.FromRgb(0, 163, 228),
                HeightRequest = 55d,
                Orientation = StackOrientation.Horizontal
            };
            var bottomBarTap = new TapGestureRecognizer();
            bottomBarTap.Tapped += TapGestureRecognizer_Tapped_3;
            bottomBar.GestureRecognizers.Add(bottomBarTap);

            var videosImage = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                HeightRequest = 35d,
                WidthRequest = 35d,
                DownsampleToViewSize = true,
                Source = "ic_videos.png",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(videosImage, 0);
            var videosTap = new TapGestureRecognizer();
            videosTap.Tapped += TapGestureRecognizer_Tapped_3;
            videosImage.GestureRecognizers.Add(videosTap);
            bottomBar.Children.Add(videosImage);

            var proVersionLabel = new Label
            {
                Text = "DOWNLOAD THE PRO VERSION FOR EXCLUSIVE VIDEOS",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            bottomBar.Children.Add(proVersionLabel);

            var pageGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
            pageGrid.Children.Add(scrollView);
            pageGrid.Children.Add(topBar);
            pageGrid.Children.Add(bottomBar);

            var rootLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0d,
                Padding = new Thickness(0d),
                Orientation = StackOrientation.Vertical
            };
            rootLayout.Children.Add(pageGrid);

            Content = rootLayout;
        }

        /// <summary>
        /// Builds one caption/value row; the caller passes a larger bottom margin for the last row
        /// (H).
        /// </summary>
        private static StackLayout CreateDetailRow(string caption, string path, Thickness margin, IValueConverter isNullOrEmptyConverter, IValueConverter htmlConverter)
        {
            var rowLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0d),
                Margin = margin
            };
            // Visibility is bound to the same path as the value text, so each row's visibility
            // follows its own text through the converter.
            rowLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: isNullOrEmptyConverter));

            var lineLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

            var captionLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                Text = caption,
                FontSize = 14d,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0d),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            lineLayout.Children.Add(captionLabel);

            var valueLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 14d,
                Margin = new Thickness(0d),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            valueLabel.SetBinding(Label.TextProperty, new Binding(path, converter: htmlConverter));
            lineLayout.Children.Add(valueLabel);

            rowLayout.Children.Add(lineLayout);
            return rowLayout;
        }

        async void OnTappedSave(object sender, EventArgs e)
        {
            // Passes the current stored-route lookup plus delete and save delegates, leaving the
            // choice between them to Toggle.
            await DetailPageTaps.Toggle(viewModel.GetMinhaRotaById(), viewModel.DeleteMinhaRota, viewModel.SaveMinhaRota);
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        async void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            await DetailPageTaps.ToggleFavorite(imgFav, viewModel.GetFavById(), viewModel.DeleteFav, viewModel.SaveFav);
        }

        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            // Reached from both the bottom bar and its video icon.
            DetailPageTaps.OpenStore();
        }
    }
}
