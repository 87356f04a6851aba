namespace LorraLia.ViewsEN
{
	using FFImageLoading.Forms;
	using LorraLia.Helpers;
	using LorraLia.Views;
	using Xamarin.Forms;
	using Xamarin.Forms.Internals;
	using Xamarin.Forms.Xaml;

	public partial class RotasDetailENPage : ContentPage
	{
		/// <summary>
		/// Builds the page in code. The favourite images reach the tap handlers through imgFavor
		/// and imgFav. The scroll view goes into mainGrid first, so both bars draw over it.
		/// </summary>
		private void InitializeComponent()
		{
			var htmlConverter = new RemoveHTMLTEXTConverterNotUpper();
			var caseConverter = new RemoveHTMLTEXTConverter();
			var isNullorEmpty = new StringNullOrEmptyBoolConverter();

			var imageSize = new OnPlatform<double> { iOS = 110d, Android = 110d };
			var labelTitle = new OnPlatform<Font>
			{
				iOS = Font.SystemFontOfSize(16, FontAttributes.Bold),
				Android = Font.SystemFontOfSize(14, FontAttributes.Bold)
			};
			var labelSize = new OnPlatform<double> { iOS = 16d, Android = 16d };
			var labelTitleFamily = new OnPlatform<string> { iOS = "Bold", Android = "Bold" };
			var labelSubtitleSize = new OnPlatform<double> { iOS = 12d, Android = 10d };
			var btnSize = new OnPlatform<double> { iOS = 12d, Android = 12d };

			var nameScope = new NameScope();
			NameScope.SetNameScope(this, nameScope);

			var favoritesButton = new CachedImage();
			var favoritesIcon = new CachedImage();
			((INameScope)nameScope).RegisterName("imgFavor", favoritesButton);
			if (favoritesButton.StyleId == null)
			{
				favoritesButton.StyleId = "imgFavor";
			}
			((INameScope)nameScope).RegisterName("imgFav", favoritesIcon);
			if (favoritesIcon.StyleId == null)
			{
				favoritesIcon.StyleId = "imgFav";
			}
			imgFavor = favoritesButton;
			imgFav = favoritesIcon;

			Resources = new ResourceDictionary();
			Resources.Add("htmlConverter", htmlConverter);
			Resources.Add("caseConverter", caseConverter);
			Resources.Add("isNullorEmpty", isNullorEmpty);
			Resources.Add("ImageSize", imageSize);
			Resources.Add("LabelTitle", labelTitle);
			Resources.Add("LabelSize", labelSize);
			Resources.Add("LabelTitleFamily", labelTitleFamily);
			Resources.Add("LabelSubtitleSize", labelSubtitleSize);
			Resources.Add("btnSize", btnSize);

			Title = (string)new TranslateExtension { Text = "Routes" }.ProvideValue(null);
			BackgroundColor = Color.White;

			// Route photo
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
			titleLabel.SetBinding(Label.TextProperty, new Binding("Item.titulo_en", converter: caseConverter));

			var placeLabel = new Label
			{
				TextColor = Color.Black,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 18
			};
			placeLabel.SetBinding(Label.TextProperty, new Binding("Item.local_en", converter: caseConverter));

			var headerLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(0),
				Margin = new Thickness(10, 0, 10, 10),
				Children = { titleLabel, placeLabel }
			};

			// Description
			var descriptionLabel = new Label
			{
				TextColor = Color.Black,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 14,
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			descriptionLabel.SetBinding(Label.TextProperty, new Binding("Item.descricao_en", converter: htmlConverter));

			var descriptionLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(0),
				Margin = new Thickness(10, 0, 10, 10),
				Children = { descriptionLabel }
			};

			var rowMargin = new Thickness(10, 0, 0, 0);
			var detailsLayout = new StackLayout
			{
				Padding = new Thickness(0),
				Margin = new Thickness(0),
				Spacing = 0,
				Children =
				{
					headerLayout,
					descriptionLayout,
					CreateDetailRow("A:", "Item.a_en", 14, rowMargin, htmlConverter, isNullorEmpty),
					CreateDetailRow("B:", "Item.b_en", 14, rowMargin, htmlConverter, isNullorEmpty),
					CreateDetailRow("C:", "Item.c_en", 14, rowMargin, htmlConverter, isNullorEmpty),
					CreateDetailRow("D:", "Item.d_en", 14, rowMargin, htmlConverter, isNullorEmpty),
					CreateDetailRow("E:", "Item.e_en", 14, rowMargin, htmlConverter, isNullorEmpty),
					CreateDetailRow("F:", "Item.f_en", 18, rowMargin, htmlConverter, isNullorEmpty),
					CreateDetailRow("G:", "Item.g_en", 18, rowMargin, htmlConverter, isNullorEmpty),
					CreateDetailRow("H:", "Item.h_en", 18, new Thickness(10, 0, 0, 10), htmlConverter, isNullorEmpty)
				}
			};

			var detailsFrame = new Frame
			{
				IsClippedToBounds = false,
				HasShadow = false,
				CornerRadius = 40f,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Content = detailsLayout
			};

			// Save and favourites buttons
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
				Source = ImageSource.FromFile("buttonDORotaEN.jpg")
			};
			var saveTap = new TapGestureRecognizer();
			saveTap.Tapped += OnTappedSave;
			saveButton.GestureRecognizers.Add(saveTap);
			buttonsGrid.Children.Add(saveButton, 0, 0);

			favoritesButton.Aspect = Aspect.Fill;
			favoritesButton.HeightRequest = 90;
			favoritesButton.WidthRequest = 95;
			favoritesButton.DownsampleToViewSize = true;
			favoritesButton.Source = ImageSource.FromFile("buttonFAVORITOSEN.jpg");
			var favoritesButtonTap = new TapGestureRecognizer();
			favoritesButtonTap.Tapped += TapGestureRecognizer_Tapped_4;
			favoritesButton.GestureRecognizers.Add(favoritesButtonTap);
			buttonsGrid.Children.Add(favoritesButton, 1, 0);

			var buttonsLayout = new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0,
				Padding = new Thickness(80, 0, 80, 10),
				Margin = new Thickness(0),
				Orientation = StackOrientation.Horizontal,
				Children = { buttonsGrid }
			};

			// Funding bar
			var fundingImage = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				HeightRequest = 80,
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.StartAndExpand,
				DownsampleToViewSize = true,
				Source = ImageSource.FromFile("barra_feder.jpg")
			};
			var fundingLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0, 0, 0, 60),
				Spacing = 0,
				Children = { fundingImage }
			};

			var contentLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.StartAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children = { imageLayout, detailsFrame, buttonsLayout, fundingLayout }
			};

			var scrollView = new ScrollView { Content = contentLayout };

			// Top bar
			var topBarGrid = new Grid
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(0)
			};
			topBarGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55) });
			topBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });
			topBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });
			topBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
			topBarGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(35) });

			var backButton = new CachedImage
			{
				Aspect = Aspect.AspectFit,
				DownsampleToViewSize = true,
				Source = ImageSource.FromFile("seta_voltaratras.png"),
				HeightRequest = 35,
				WidthRequest = 35
			};
			var backTap = new TapGestureRecognizer();
			backTap.Tapped += TapGestureRecognizer_Tapped;
			backButton.GestureRecognizers.Add(backTap);
			topBarGrid.Children.Add(backButton, 0, 0);

			favoritesIcon.Aspect = Aspect.AspectFit;
			favoritesIcon.DownsampleToViewSize = true;
			favoritesIcon.Margin = new Thickness(0, 0, 5, 0);
			favoritesIcon.HeightRequest = 35;
			favoritesIcon.WidthRequest = 35;
			favoritesIcon.Source = ImageSource.FromFile("favoritos.png");
			var favoritesIconTap = new TapGestureRecognizer();
			favoritesIconTap.Tapped += TapGestureRecognizer_Tapped_4;
			favoritesIcon.GestureRecognizers.Add(favoritesIconTap);
			topBarGrid.Children.Add(favoritesIcon, 3, 0);

			var topBar = new StackLayout
			{
				BackgroundColor = Color.FromRgba(5, 5, 5, 51),
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0,
				Padding = new Thickness(0),
				HeightRequest = 50,
				Orientation = StackOrientation.Horizontal,
				Children = { topBarGrid }
			};

			// Bottom banner
			var bottomBar = new StackLayout
			{
				VerticalOptions = LayoutOptions.End,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0,
				Padding = new Thickness(0),
				BackgroundColor = Color.FromRgb(0, 163, 228),
				HeightRequest = 55,
				Orientation = StackOrientation.Horizontal
			};
			var bottomBarTap = new TapGestureRecognizer();
			bottomBarTap.Tapped += TapGestureRecognizer_Tapped_3;
			bottomBar.GestureRecognizers.Add(bottomBarTap);

			var videosIcon = new CachedImage
			{
				Aspect = Aspect.AspectFill,
				HeightRequest = 35,
				WidthRequest = 35,
				DownsampleToViewSize = true,
				Source = ImageSource.FromFile("ic_videos.png"),
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center
			};
			Grid.SetRow(videosIcon, 0);
			var videosTap = new TapGestureRecognizer();
			videosTap.Tapped += TapGestureRecognizer_Tapped_3;
			videosIcon.GestureRecognizers.Add(videosTap);
			bottomBar.Children.Add(videosIcon);

			var bannerLabel = new Label
			{
				Text = "DOWNLOAD THE PRO VERSION FOR EXCLUSIVE VIDEOS",
				FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
				FontAttributes = FontAttributes.Bold,
				TextColor = Color.White,
				HorizontalTextAlignment = TextAlignment.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.Center
			};
			bottomBar.Children.Add(bannerLabel);

			var mainGrid = new Grid { VerticalOptions = LayoutOptions.FillAndExpand };
			mainGrid.Children.Add(scrollView);
			mainGrid.Children.Add(topBar);
			mainGrid.Children.Add(bottomBar);

			var pageLayout = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				Spacing = 0,
				Padding = new Thickness(0),
				Orientation = StackOrientation.Vertical,
				Children = { mainGrid }
			};

			Content = pageLayout;
		}

		private static StackLayout CreateDetailRow(string caption, string path, double valueFontSize, Thickness margin, IValueConverter textConverter, IValueConverter visibilityConverter)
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
				FontSize = valueFontSize,
				Margin = new Thickness(0),
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};
			valueLabel.SetBinding(Label.TextProperty, new Binding(path, converter: textConverter));

			var line = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Children = { captionLabel, valueLabel }
			};

			var row = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.Center,
				Padding = new Thickness(0),
				Margin = margin,
				Children = { line }
			};
			// Visibility binds to the same path as the text, so visibilityConverter decides from
			// the raw value whether the whole row shows.
			row.SetBinding(VisualElement.IsVisibleProperty, new Binding(path, converter: visibilityConverter));
			return row;
		}
	}
}
