/*
 * Checks the home page: each tile opens its list page with the expected rows, banners open their
 * addresses, the carousel timer moves the slide and its dot, slide taps lead to their pages, and
 * header icons lead back home. Each test starts the app in one language and works only through the
 * AppTest helpers, which tap views and pump the main loop. Time is moved with
 * PhonePlatform.AdvanceClock, and opened addresses are read from PhonePlatform.OpenedUris.
 */
using System;
using System.Linq;
using LorraLia.Views;
using LorraLia.ViewsEN;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace LorraLia.Tests
{
    public class HomeTests : AppTest
    {
        /// <summary>
        /// ids is the expected comma-joined id column in list order, for example 1,2,3,4 for four
        /// rows; favourites and the route list start empty in a fresh data folder, so they expect
        /// an empty string.
        /// </summary>
        [Theory]
        [InlineData("", "pinteressehome.jpg", typeof(PontosInteressesPage), "1,2,3,4", true)]
        [InlineData("", "guiadoscarrohome.jpg", typeof(PercursosPage), "1,2", true)]
        [InlineData("", "guiadospehome.jpg", typeof(RotasPage), "1,2", true)]
        [InlineData("", "restaurantes_home.jpg", typeof(RestaurantesPage), "1,2,3,4", true)]
        [InlineData("", "atividadeshome.jpg", typeof(AtividadesPage), "1,2", true)]
        [InlineData("", "alojamentoshome.jpg", typeof(AlojamentosPage), "1,2,3", true)]
        [InlineData("", "phone.png", typeof(ContactosPage), "1,2,3", false)]
        [InlineData("", "FavoritosHome.png", typeof(FavoritosPage), "", false)]
        [InlineData("", "icon_my_route.png", typeof(MinhaRotaPage), "", false)]
        [InlineData("ENGLISH", "pinteressehomeEN.jpg", typeof(PontosInteressesENPage), "1,2,3,4", true)]
        [InlineData("ENGLISH", "guiadoscarrohomeEN.jpg", typeof(PercursosENPage), "1,2", true)]
        [InlineData("ENGLISH", "guiadospehomeEN.jpg", typeof(RotasENPage), "1,2", true)]
        [InlineData("ENGLISH", "restaurantes_homeEN.jpg", typeof(RestaurantesENPage), "1,2,3,4", true)]
        [InlineData("ENGLISH", "atividadeshomeEN.jpg", typeof(AtividadesENPage), "1,2", true)]
        [InlineData("ENGLISH", "alojamentoshomeEN.jpg", typeof(AlojamentosENPage), "1,2,3", true)]
        [InlineData("ENGLISH", "phone.png", typeof(ContactosENPage), "1,2,3", false)]
        [InlineData("ENGLISH", "FavoritosHome.png", typeof(FavoritosENPage), "", false)]
        [InlineData("ENGLISH", "icon_my_route.png", typeof(MinhaRotaENPage), "", false)]
        public void TileOpensItsPageListingTheActiveRows(string language, string tile, Type page, string ids, bool imageAddresses)
        {
            StartApp(language);

            TapImage(tile);
            // Both the page type and the ids must match; for an expected empty string the ids
            // match as soon as the page shows, since Rows is empty before loading.
            WaitFor(() => page.IsInstanceOfType(Current) && Ids == ids);

            // Rows carry their picture in either a file or an img property; file is used when the
            // row's type has it, and every picture must be an https address.
            if (imageAddresses)
                Assert.All(Rows, row => Assert.StartsWith("https://", Field(row, row.GetType().GetProperty("file") != null ? "file" : "img")));
        }

        [Theory]
        [InlineData("", "ic_videos.png", "https://play.google.com/store/apps/details?id=PLAY_STORE_APP_ID")]
        [InlineData("", "clickbottomBlog.jpg", "http://region-guide.example/aregiao/")]
        [InlineData("ENGLISH", "ic_videos.png", "https://play.google.com/store/apps/details?id=com.example.tourguide.pro")]
        [InlineData("ENGLISH", "clickbottomBlogEN.jpg", "http://regionguide.example/aregiao/")]
        public void BannerOpensItsAddress(string language, string banner, string address)
        {
            StartApp(language);

            // Tap pumps the main loop, so the address is opened by the time it returns and no wait
            // is needed.
            TapImage(banner);

            // Exactly one address may have been opened, the banner's own.
            Assert.Equal(new[] { address }, PhonePlatform.OpenedUris);
        }

        [Theory]
        [InlineData("")]
        [InlineData("ENGLISH")]
        public void TimerMovesTheSlideAndItsDot(string language)
        {
            StartApp(language);
            var carousel = Find<CarouselView>(c => true);
            var dots = Find<CarouselIndicators>(i => true);
            // At start the first of the dots shows the selected picture.
            Assert.Equal("dotsSelect.png", ((FileImageSource)((Image)dots.Children[0]).Source).File);

            // Moving the clock five seconds is expected to move the carousel exactly one slide,
            // from position 0 to 1.
            PhonePlatform.AdvanceClock(TimeSpan.FromSeconds(5));

            Assert.Equal(1, carousel.Position);
            // The five dots follow the slide: only the second is selected after the move.
            Assert.Equal(new[] { "dotsClean.png", "dotsSelect.png", "dotsClean.png", "dotsClean.png", "dotsClean.png" },
                dots.Children.Select(dot => ((FileImageSource)((Image)dot).Source).File));
        }

        /// <summary>
        /// Slides 0 to 3 open list pages; slide 4 opens a blog address and leaves the home page on
        /// top.
        /// </summary>
        [Theory]
        [InlineData("", 0, typeof(PontosInteressesPage), null)]
        [InlineData("", 1, typeof(RotasPage), null)]
        [InlineData("", 2, typeof(AtividadesPage), null)]
        [InlineData("", 3, typeof(AlojamentosPage), null)]
        [InlineData("", 4, typeof(HomePage), "https://region-guide.example/aregiao/?blog=fauna-e-flora")]
        [InlineData("ENGLISH", 0, typeof(PontosInteressesENPage), null)]
        [InlineData("ENGLISH", 1, typeof(RotasENPage), null)]
        [InlineData("ENGLISH", 2, typeof(AtividadesENPage), null)]
        [InlineData("ENGLISH", 3, typeof(AlojamentosENPage), null)]
        [InlineData("ENGLISH", 4, typeof(HomePageEN), "https://regionguide.example/aregiao/?blog=fauna-e-flora")]
        public void SlideTapOpensItsDestination(string language, int position, Type page, string address)
        {
            StartApp(language);
            var carousel = Find<CarouselView>(c => true);

            // Swipes to the slide and taps its picture, as the carousel shows it.
            carousel.Position = position;
            // The slide is built from the item template by hand because nothing here renders the
            // carousel's items; binding it to the item at the chosen position gives its tap
            // handler that slide's data.
            var slide = (View)carousel.ItemTemplate.CreateContent();
            slide.BindingContext = carousel.ItemsSource.Cast<object>().ElementAt(position);
            Tap(slide.Descendants().OfType<Image>().First());

            WaitFor(() => page.IsInstanceOfType(Current));
            // A slide that opens a page must open no address, so the list must then be empty.
            Assert.Equal(address == null ? new string[0] : new[] { address }, PhonePlatform.OpenedUris);
        }

        /// <summary>
        /// Both the back arrow and the home icon must lead back to HomePage, from a list page, the
        /// contacts page and the favourites page.
        /// </summary>
        [Theory]
        [InlineData("restaurantes_home.jpg", "seta_voltaratras.png")]
        [InlineData("restaurantes_home.jpg", "voltar_home.png")]
        [InlineData("phone.png", "voltar_home.png")]
        [InlineData("FavoritosHome.png", "seta_voltaratras.png")]
        public void HeaderIconsGoBackHome(string tile, string icon)
        {
            StartApp();
            TapImage(tile);

            TapImage(icon);

            WaitFor(() => Current is HomePage);
        }
    }
}
