/*
 * Builds a route detail page in code and binds it to the view model's Item. A scrolling column
 * holds the header image, title, description and eight labelled fields. A translucent top bar and
 * a bottom banner share one grid cell with that column and draw over it. Tap handlers hand
 * view-model lookups and save/delete callbacks to DetailPageTaps.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using LorraLia.Helpers;
using LorraLia.Models;
using LorraLia.ViewModels;

namespace LorraLia.Views
{
	public partial class PercursosDetailPage : ContentPage
	{
		private CachedImage imgFavor;
		/// <summary>
		/// Top-bar favourite icon, passed to ToggleFavorite whichever favourite image is tapped.
		/// </summary>
		private CachedImage imgFav;
		private PercursosDetailViewModel viewModel;

		public PercursosDetailPage(PercursosDetailViewModel viewModel)
		{
			InitializeComponent();
			BindingContext = this.viewModel = viewModel;

		}

		private void InitializeComponent()
		{
			var htmlConverter = new RemoveHTMLTEXTConverterNotUpper();
			var caseConverter = new RemoveHTMLTEXTConverter();
			var isNullOrEmpty = new StringNullOrEmptyBoolConverter();

			Resources = new ResourceDictionary
			{
				{ "htmlConverter", htmlConverter },
				{ "caseConverter", caseConverter },
				{ "isNullorEmpty", isNullOrEmpty },
				{ "ImageSize", new OnPlatform<double> { iOS = 110, Android = 110 } },
				{ "LabelTitle", new OnPlatform<Font> { iOS = Font.SystemFontOfSize(16, FontAttributes.Bold), Android = Font.SystemFontOfSize(14, FontAttributes.Bold) } },
				{ "LabelSize", new OnPlatform<double> { iOS = 16, Android = 16 } },
				{ "LabelTitleFamily", new OnPlatform<string> { iOS = "Bold", Android = "Bold" } },
				{ "LabelSubtitleSize", new OnPlatform<double> { iOS = 12, Android = 10 } },
				{ "btnSize", new OnPlatform<double> { iOS = 12, Android = 12 } }
			};

			Title = (string)new TranslateExtension { Text = "Routes" }.ProvideValue(null);
			BackgroundColor = Color.White;

			// Header image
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

			// Title and description
			var titleLabel = new Label
			{
				TextColor = Color.Black,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 20,
				FontAttributes = FontAttributes.Bold
			};
			titleLabel.SetBinding(Label.TextProperty, new Binding("Item.titulo", converter: caseConverter));

			var titleLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(0),
				Margin = new Thickness(10, 0, 10, 10),
				Children = { titleLabel }
			};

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
				Margin = new Thickness(10, 0, 10, 10),
				Children = { descriptionLabel }
			};

			var detailsLayout = new StackLayout
			{
				Padding = new Thickness(0),
				Margin = new Thickness(0),
				Spacing = 0
			};
			detailsLayout.Children.Add(titleLayout);
			detailsLayout.Children.Add(descriptionLayout);
			detailsLayout.Children.Add(CreateFieldRow("A:", "Item.a", isNullOrEmpty, htmlConverter, new Thickness(10, 0, 0, 0)));
			detailsLayout.Children.Add(CreateFieldRow("B:", "Item.b", isNullOrEmpty, htmlConverter, new Thickness(10, 0, 0, 0)));
			detailsLayout.Children.Add(CreateFieldRow("C:", "Item.c", isNullOrEmpty, htmlConverter, new Thickness(10, 0, 0, 0)));
			detailsLayout.Children.Add(CreateFieldRow("D:", "Item.d", isNullOrEmpty, htmlConverter, new Thickness(10, 0, 0, 0)));
			detailsLayout.Children.Add(CreateFieldRow("E:", "Item.e", isNullOrEmpty, htmlConverter, new Thickness(10, 0, 0, 0)));
			detailsLayout.Children.Add(CreateFieldRow("F:", "Item.f", isNullOrEmpty, htmlConverter, new Thickness(10, 0, 0, 0)));
			detailsLayout.Children.Add(CreateFieldRow("G:", "Item.g", isNullOrEmpty, htmlConverter, new Thickness(10, 0, 0, 0)));
			detailsLayout.Children.Add(CreateFieldRow("H:", "Item.h", isNullOrEmpty, htmlConverter, new Thickness(10, 0, 0, 10)));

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
				ColumnSpacing = 7,
				RowDefinitions = { new RowDefinition { Height = 90 } },
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = 95 },
					new ColumnDefinition { Width = 95 }
				}
			};

			var saveImage = new CachedImage
			{
				Aspect = Aspect.Fill,
				HeightRequest = 90,
				WidthRequest = 95,
				DownsampleToViewSize = true,
				Source = ImageSource.FromFile("buttonDORota.jpg")
			};
			Grid.SetRow(saveImage, 0);
			Grid.SetColumn(saveImage, 0);
			var saveTap = new TapGestureRecognizer();
			saveTap.Tapped += OnTappedSave;
			saveImage.GestureRecognizers.Add(saveTap);
			buttonsGrid.Children.Add(saveImage);

			imgFavor = new CachedImage
			{
				Aspect = Aspect.Fill,
				HeightRequest = 90,
				WidthRequest = 95,
				DownsampleToViewSize = true,
				Source = ImageSource.FromFile("buttonFAVORITOS.jpg")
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
				Orientation = StackOrientation.Horizontal,
				Children = { buttonsGrid }
			};

			// Footer bar image
			var footerImage = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				HeightRequest = 80,
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.StartAndExpand,
				DownsampleToViewSize = true,
				Source = ImageSource.FromFile("barra_feder.jpg")
			};

			var footerLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0, 0, 0, 60),
				Spacing = 0,
				Children = { footerImage }
			};

			var contentLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.StartAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { imageLayout, detailsFrame, buttonsLayout, footerLayout }
			};

			var scrollView = new ScrollView { Content = contentLayout };

			// Top bar
			var topGrid = new Grid
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(0),
				RowDefinitions = { new RowDefinition { Height = 55 } },
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = 35 },
					new ColumnDefinition { Width = 35 },
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = 35 }
				}
			};

			var backImage = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				DownsampleToViewSize = true,
				Source = ImageSource.FromFile("seta_voltaratras.png"),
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
				Source = ImageSource.FromFile("favoritos.png")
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
				Orientation = StackOrientation.Horizontal,
				Children = { topGrid }
			};

			// Bottom banner
			var bannerLayout = new StackLayout
			{
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0,
				Padding = new Thickness(0),
				BackgroundColor = Color.FromRgb(0, 163, 228),
				HeightRequest = 55,
				Orientation = StackOrientation.Horizontal
			};
			var bannerTap = new TapGestureRecognizer();
			bannerTap.Tapped += TapGestureRecognizer_Tapped_3;
			bannerLayout.GestureRecognizers.Add(bannerTap);

			var videosImage = new CachedImage
			{
				Aspect = Aspect.AspectFill,
				HeightRequest = 35,
				WidthRequest = 35,
				DownsampleToViewSize = true,
				Source = ImageSource.FromFile("ic_videos.png"),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow(videosImage, 0);
			var videosTap = new TapGestureRecognizer();
			videosTap.Tapped += TapGestureRecognizer_Tapped_3;
			videosImage.GestureRecognizers.Add(videosTap);
			bannerLayout.Children.Add(videosImage);

			var bannerLabel = new Label
			{
				Text = "FAÇA DOWNLOAD DA VERSÃO PRO PARA VÍDEOS EXCLUSIVOS",
				FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.White,
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center
			};
			bannerLayout.Children.Add(bannerLabel);

			var mainGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
			mainGrid.Children.Add(scrollView);
			mainGrid.Children.Add(topBar);
			mainGrid.Children.Add(bannerLayout);

			Content = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0,
				Padding = new Thickness(0),
				Orientation = StackOrientation.Vertical,
				Children = { mainGrid }
			};
		}

		/// <summary>
		/// The value text and the row's visibility both bind to the same path, so a field can show
		/// or hide its whole row.
		/// </summary>
		private static StackLayout CreateFieldRow(string caption, string path, IValueConverter visibilityConverter, IValueConverter textConverter, Thickness margin)
		{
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

			var valueLabel = new Label
			{
				TextColor = Color.Black,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 14,
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			valueLabel.SetBinding(Label.TextProperty, new Binding(path, converter: textConverter));

			var row = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Children = { captionLabel, valueLabel }
			};

			var container = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(0),
				Margin = margin,
				Children = { row }
			};
			// Bound on the container rather than the value label, so the caption hides with its
			// value.
			container.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: visibilityConverter));

			return container;
		}

		async void OnTappedSave(object sender, EventArgs e)
		{
			// Passes the current saved-route lookup and both callbacks; Toggle decides which one
			// runs.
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
			// The banner and its icon both reach this handler.
			DetailPageTaps.OpenStore();
		}
	}
}
