/*
 * Builds a route detail page entirely in code, with no XAML file behind it. A scrolling column
 * holds the route image, the title, place and description, and eight optional labelled rows, all
 * bound to the view model's Item. A translucent top bar and a bottom upgrade bar share the scroll
 * view's grid cell and are drawn over it. Each tap handler passes a view model lookup plus delete
 * and save delegates to DetailPageTaps.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using LorraLia.Helpers;
using LorraLia.Models;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class RotasDetailPage : ContentPage
    {
        /// <summary>
        /// Kept as a field but never read after setup; only imgFav is handed to the favourite
        /// toggle.
        /// </summary>
        private CachedImage imgFavor;
        private CachedImage imgFav;
        private RotasDetailViewModel viewModel;

        public RotasDetailPage(RotasDetailViewModel viewModel)
        {
            InitializeComponent();
            // InitializeComponent runs first so that every binding exists before the context
            // arrives and resolves them.
            BindingContext = this.viewModel = viewModel;
        }

        private void InitializeComponent()
        {
            var htmlConverter = new RemoveHTMLTEXTConverterNotUpper();
            var caseConverter = new RemoveHTMLTEXTConverter();
            var isNullorEmpty = new StringNullOrEmptyBoolConverter();

            var resources = new ResourceDictionary();
            resources.Add("htmlConverter", htmlConverter);
            resources.Add("caseConverter", caseConverter);
            resources.Add("isNullorEmpty", isNullorEmpty);
            resources.Add("ImageSize", new OnPlatform<double> { iOS = 110, Android = 110 });
            resources.Add("LabelTitle", new OnPlatform<Font>
            {
                iOS = Font.SystemFontOfSize(16, FontAttributes.Bold),
                Android = Font.SystemFontOfSize(14, FontAttributes.Bold)
            });
            resources.Add("LabelSize", new OnPlatform<double> { iOS = 16, Android = 16 });
            resources.Add("LabelTitleFamily", new OnPlatform<string> { iOS = "Bold", Android = "Bold" });
            resources.Add("LabelSubtitleSize", new OnPlatform<double> { iOS = 12, Android = 10 });
            resources.Add("btnSize", new OnPlatform<double> { iOS = 12, Android = 12 });
            Resources = resources;

            Title = (string)new TranslateExtension { Text = "Routes" }.ProvideValue(null);
            BackgroundColor = Color.White;

            // Route picture
            var routeImage = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                DownsampleToViewSize = true,
                FadeAnimationForCachedImages = false,
                FadeAnimationEnabled = false,
                HeightRequest = 300,
                WidthRequest = 300,
                Margin = new Thickness(0, 0, 0, -50)
            };
            Grid.SetRow(routeImage, 0);
            routeImage.SetBinding(CachedImage.SourceProperty, new Binding("Item.img"));
            var imageLayout = new AbsoluteLayout();
            imageLayout.Children.Add(routeImage);

            // Title and place
            var titleLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 20,
                FontAttributes = FontAttributes.Bold
            };
            titleLabel.SetBinding(Label.TextProperty, new Binding("Item.titulo", converter: caseConverter));
            var placeLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 18
            };
            placeLabel.SetBinding(Label.TextProperty, new Binding("Item.local", converter: caseConverter));
            var titleLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0),
                Margin = new Thickness(10, 0, 10, 10)
            };
            titleLayout.Children.Add(titleLabel);
            titleLayout.Children.Add(placeLabel);

            // Description
            var descriptionLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 14,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            descriptionLabel.SetBinding(Label.TextProperty, new Binding("Item.descricao", converter: htmlConverter));
            var descriptionLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0),
                Margin = new Thickness(10, 0, 10, 10)
            };
            descriptionLayout.Children.Add(descriptionLabel);

            var detailsLayout = new StackLayout
            {
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                Spacing = 0
            };
            detailsLayout.Children.Add(titleLayout);
            detailsLayout.Children.Add(descriptionLayout);
            detailsLayout.Children.Add(CreateInfoRow("A:", "Item.a", new Thickness(10, 0, 0, 0), isNullorEmpty, htmlConverter));
            detailsLayout.Children.Add(CreateInfoRow("B:", "Item.b", new Thickness(10, 0, 0, 0), isNullorEmpty, htmlConverter));
            detailsLayout.Children.Add(CreateInfoRow("C:", "Item.c", new Thickness(10, 0, 0, 0), isNullorEmpty, htmlConverter));
            detailsLayout.Children.Add(CreateInfoRow("D:", "Item.d", new Thickness(10, 0, 0, 0), isNullorEmpty, htmlConverter));
            detailsLayout.Children.Add(CreateInfoRow("E:", "Item.e", new Thickness(10, 0, 0, 0), isNullorEmpty, htmlConverter));
            detailsLayout.Children.Add(CreateInfoRow("F:", "Item.f", new Thickness(10, 0, 0, 0), isNullorEmpty, htmlConverter));
            detailsLayout.Children.Add(CreateInfoRow("G:", "Item.g", new Thickness(10, 0, 0, 0), isNullorEmpty, htmlConverter));
            detailsLayout.Children.Add(CreateInfoRow("H:", "Item.h", new Thickness(10, 0, 0, 10), isNullorEmpty, htmlConverter));

            var detailsFrame = new Frame
            {
                IsClippedToBounds = false,
                HasShadow = false,
                CornerRadius = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = detailsLayout
            };

            // Save and favourite buttons
            var buttonsGrid = new Grid
            {
                Padding = new Thickness(0),
                ColumnSpacing = 7
            };
            buttonsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(90) });
            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(95) });
            buttonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(95) });

            var saveButton = new CachedImage
            {
                Aspect = Aspect.Fill,
                HeightRequest = 90,
                WidthRequest = 95,
                DownsampleToViewSize = true,
                Source = "buttonDORota.jpg"
            };
            Grid.SetRow(saveButton, 0);
            Grid.SetColumn(saveButton, 0);
            var saveTap = new TapGestureRecognizer();
            saveTap.Tapped += OnTappedSave;
            saveButton.GestureRecognizers.Add(saveTap);
            buttonsGrid.Children.Add(saveButton);

            imgFavor = new CachedImage
            {
                Aspect = Aspect.Fill,
                HeightRequest = 90,
                WidthRequest = 95,
                DownsampleToViewSize = true,
                Source = "buttonFAVORITOS.jpg"
            };
            Grid.SetRow(imgFavor, 0);
            Grid.SetColumn(imgFavor, 1);
            var favorTap = new TapGestureRecognizer();
            favorTap.Tapped += TapGestureRecognizer_Tapped_4;
            imgFavor.GestureRecognizers.Add(favorTap);
            buttonsGrid.Children.Add(imgFavor);

            var buttonsLayout = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Padding = new Thickness(80, 0, 80, 10),
                Margin = new Thickness(0),
                Orientation = StackOrientation.Horizontal
            };
            buttonsLayout.Children.Add(buttonsGrid);

            // Footer banner
            var bannerImage = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = 80,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.StartAndExpand,
                DownsampleToViewSize = true,
                Source = "barra_feder.jpg"
            };
            var bannerLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0, 0, 0, 60),
                Spacing = 0
            };
            bannerLayout.Children.Add(bannerImage);

            var contentLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            contentLayout.Children.Add(imageLayout);
            contentLayout.Children.Add(detailsFrame);
            contentLayout.Children.Add(buttonsLayout);
            contentLayout.Children.Add(bannerLayout);

            var scrollView = new ScrollView { Content = contentLayout };

            // Top bar
            var topGrid = new Grid
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0)
            };
            topGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55) });
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            topGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });

            var backImage = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                DownsampleToViewSize = true,
                Source = "seta_voltaratras.png",
                HeightRequest = 35,
                WidthRequest = 35
            };
            Grid.SetRow(backImage, 0);
            Grid.SetColumn(backImage, 0);
            var backTap = new TapGestureRecognizer();
            backTap.Tapped += TapGestureRecognizer_Tapped;
            backImage.GestureRecognizers.Add(backTap);
            topGrid.Children.Add(backImage);

            imgFav = new CachedImage
            {
                Aspect = Aspect.AspectFit,
                DownsampleToViewSize = true,
                Margin = new Thickness(0, 0, 5, 0),
                HeightRequest = 35,
                WidthRequest = 35,
                Source = "favoritos.png"
            };
            Grid.SetRow(imgFav, 0);
            Grid.SetColumn(imgFav, 3);
            var favTap = new TapGestureRecognizer();
            favTap.Tapped += TapGestureRecognizer_Tapped_4;
            imgFav.GestureRecognizers.Add(favTap);
            topGrid.Children.Add(imgFav);

            var topBar = new StackLayout
            {
                BackgroundColor = Color.FromRgba(5, 5, 5, 51),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Padding = new Thickness(0),
                HeightRequest = 50,
                Orientation = StackOrientation.Horizontal
            };
            topBar.Children.Add(topGrid);

            // Upgrade bar
            var proBar = new StackLayout
            {
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Padding = new Thickness(0),
                BackgroundColor = Color.FromRgb(0, 163, 228),
                HeightRequest = 55,
                Orientation = StackOrientation.Horizontal
            };
            var proBarTap = new TapGestureRecognizer();
            proBarTap.Tapped += TapGestureRecognizer_Tapped_3;
            proBar.GestureRecognizers.Add(proBarTap);

            var videosImage = new CachedImage
            {
                Aspect = Aspect.AspectFill,
                HeightRequest = 35,
                WidthRequest = 35,
                DownsampleToViewSize = true,
                Source = "ic_videos.png",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            Grid.SetRow(videosImage, 0);
            var videosTap = new TapGestureRecognizer();
            videosTap.Tapped += TapGestureRecognizer_Tapped_3;
            videosImage.GestureRecognizers.Add(videosTap);
            proBar.Children.Add(videosImage);

            var proLabel = new Label
            {
                Text = "FAÇA DOWNLOAD DA VERSÃO PRO PARA VÍDEOS EXCLUSIVOS",
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.Center
            };
            proBar.Children.Add(proLabel);

            var mainGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
            mainGrid.Children.Add(scrollView);
            mainGrid.Children.Add(topBar);
            mainGrid.Children.Add(proBar);

            var rootLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 0,
                Padding = new Thickness(0),
                Orientation = StackOrientation.Vertical
            };
            rootLayout.Children.Add(mainGrid);

            Content = rootLayout;
        }

        /// <summary>
        /// The row is hidden through visibleConverter and shown through textConverter, both reading
        /// the same path, so an empty value hides its caption as well.
        /// </summary>
        private StackLayout CreateInfoRow(string caption, string path, Thickness margin, IValueConverter visibleConverter, IValueConverter textConverter)
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(0),
                Margin = margin
            };
            row.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: visibleConverter));

            var line = new StackLayout { Orientation = StackOrientation.Horizontal };

            var captionLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                Text = caption,
                FontSize = 14,
                FontAttributes = FontAttributes.Bold,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            line.Children.Add(captionLabel);

            var valueLabel = new Label
            {
                TextColor = Color.Black,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 14,
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            valueLabel.SetBinding(Label.TextProperty, new Binding(path, converter: textConverter));
            line.Children.Add(valueLabel);

            row.Children.Add(line);
            return row;
        }


        async void OnTappedSave(object sender, EventArgs e)
        {
            await DetailPageTaps.Toggle(viewModel.GetMinhaRotaById(), viewModel.DeleteMinhaRota, viewModel.SaveMinhaRota);
        }

        void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // The pop is not awaited, so the handler returns before the animation ends.
            this.Navigation.PopAsync(true);

        }

        async void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            // Both favourite images route here, and imgFav is passed whichever one was tapped.
            await DetailPageTaps.ToggleFavorite(imgFav, viewModel.GetFavById(), viewModel.DeleteFav, viewModel.SaveFav);
        }

        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            DetailPageTaps.OpenStore();
        }
    }
}
