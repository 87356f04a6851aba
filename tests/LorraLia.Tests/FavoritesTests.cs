/*
 * Drives the app through its screens to check favourites, the route list and the contact dialer
 * from tap to result. Each test starts the app, opens a list from a home tile with OpenRow, taps
 * pictures and rows through the AppTest helpers, and pumps the main loop until the screen or the
 * database shows the expected state. The database is read through DataAccess directly, and
 * MyRouteEntries runs its query off the main thread. The English and Portuguese runs differ only
 * in the tile pictures, the filter labels and the detail page types they expect.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LorraLia.Data;
using LorraLia.Views;
using LorraLia.ViewsEN;
using Phone;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xunit;

namespace LorraLia.Tests
{
    public class FavoritesTests : AppTest
    {
        [Fact]
        public void FavouriteToggleAddsTheItemAndASecondTapRemovesIt()
        {
            // No language is saved, so the detail page expected later is the Portuguese
            // AtividadesDetailPage.
            StartApp();
            OpenRow("atividadeshome.jpg");
            TapImage("favoritos.png");
            // The star's picture switching to favoritosSeleccionado3.png is what shows the
            // favourite was stored, so the test waits on it before leaving the page.
            WaitFor(() => ImageOf("favoritosSeleccionado3.png") != null);
            GoHome();

            TapImage("FavoritosHome.png");
            WaitFor(() => Rows.Length == 1);
            Assert.Equal("atividade", Field(Rows[0], "tipo"));
            TapRow(0);
            WaitFor(() => Current is AtividadesDetailPage);
            TapImage("favoritos.png");
            // Waits for both the plain star and the database row for id 1 of kind atividade to be
            // gone, so the favourites list opened next cannot still read the old entry.
            WaitFor(() => ImageOf("favoritos.png") != null && new DataAccess().GetItemFavoritosByID("1", "atividade") == null);
            GoHome();

            TapImage("FavoritosHome.png");
            // An empty list gives no row count to wait for, since Rows is already empty before
            // loading, so the test waits for the refresh to end instead.
            WaitFor(() => !List.IsRefreshing);
            Assert.Empty(Rows);
        }

        [Theory]
        [InlineData("")]
        [InlineData("ENGLISH")]
        public void FavouriteOfEachKindOpensItsDetailPage(string language)
        {
            var english = language == "ENGLISH";
            // Maps the tipo field of a favourites row to the detail page that row must open;
            // restaurants open RestaurantesDetailPage in both languages.
            var details = new Dictionary<string, Type>
            {
                ["atividade"] = english ? typeof(AtividadesDetailENPage) : typeof(AtividadesDetailPage),
                ["alojamento"] = english ? typeof(AlojamentosDetailENPage) : typeof(AlojamentosDetailPage),
                ["autoguiado de carro"] = english ? typeof(PercursosDetailENPage) : typeof(PercursosDetailPage),
                ["autoguiado a pé"] = english ? typeof(RotasDetailENPage) : typeof(RotasDetailPage),
                ["restaurantes"] = typeof(RestaurantesDetailPage),
                ["ponto de interesse"] = english ? typeof(PontoInteresseDetailENPage) : typeof(PontoInteresseDetailPage),
            };
            StartApp(language);
            var sources = english
                ? new[] { new[] { "atividadeshomeEN.jpg" }, new[] { "alojamentoshomeEN.jpg" }, new[] { "guiadoscarrohomeEN.jpg" }, new[] { "guiadospehomeEN.jpg" }, new[] { "restaurantes_homeEN.jpg" }, new[] { "pinteressehomeEN.jpg", "PAPQUE NACIONAL PENEDA-GERÊS", "ALL" } }
                : new[] { new[] { "atividadeshome.jpg" }, new[] { "alojamentoshome.jpg" }, new[] { "guiadoscarrohome.jpg" }, new[] { "guiadospehome.jpg" }, new[] { "restaurantes_home.jpg", "PARQUE NACIONAL PENEDA-GERÊS", "TODOS" }, new[] { "pinteressehome.jpg", "PARQUE NACIONAL PENEDA-GERÊS", "TODOS" } };
            foreach (var source in sources)
            {
                OpenRow(source);
                TapImage("favoritos.png");
                WaitFor(() => ImageOf("favoritosSeleccionado3.png") != null);
                GoHome();
            }

            TapImage("FavoritosHome.png");
            WaitFor(() => Rows.Length == 6);
            for (var row = 0; row < 6; row++)
            {
                // The row is read before the tap because Rows looks in the current page, which
                // becomes the detail page once the tap lands.
                var favourite = Rows[row];
                TapRowUnselected(row);
                WaitFor(() => details[Field(favourite, "tipo")].IsInstanceOfType(Current));
                Assert.Equal(Field(favourite, "id"), Field(Item(Current), "id"));
                // Popping back to the favourites list before the next pass lets Rows[row] index
                // the same list again.
                Current.Navigation.PopAsync();
                PhonePlatform.Pump();
            }
        }

        [Theory]
        [InlineData("", new[] { "guiadospehome.jpg" }, "buttonDORota.jpg", typeof(RotasDetailPage))]
        [InlineData("", new[] { "guiadoscarrohome.jpg" }, "buttonDORota.jpg", typeof(PercursosDetailPage))]
        [InlineData("", new[] { "pinteressehome.jpg", "PARQUE NACIONAL PENEDA-GERÊS", "TODOS" }, "buttonDORota.jpg", typeof(PontoInteresseDetailPage))]
        [InlineData("ENGLISH", new[] { "guiadospehomeEN.jpg" }, "buttonDORotaEN.jpg", typeof(RotasDetailENPage))]
        [InlineData("ENGLISH", new[] { "guiadoscarrohomeEN.jpg" }, "buttonDORotaEN.jpg", typeof(PercursosDetailENPage))]
        [InlineData("ENGLISH", new[] { "pinteressehomeEN.jpg", "PAPQUE NACIONAL PENEDA-GERÊS", "ALL" }, "buttonDORotaEN.jpg", typeof(PontoInteresseDetailENPage))]
        public void MyRouteToggleAddsAnEntryThatOpensItsDetailAndRemovesIt(string language, string[] source, string button, Type detail)
        {
            StartApp(language);
            OpenRow(source);
            // The detail page's Item is kept so its titulo and id can be compared with the route
            // list row and the page it reopens.
            var item = Item(Current);

            TapImage(button);
            WaitFor(() => MyRouteEntries() == 1);
            GoHome();
            TapImage("icon_my_route.png");
            WaitFor(() => Rows.Length == 1);
            // The route list shows the item's titulo in a field named title.
            Assert.Equal(Field(item, "titulo"), Field(Rows[0], "title"));
            TapRow(0);
            WaitFor(() => detail.IsInstanceOfType(Current));
            Assert.Equal(Field(item, "id"), Field(Item(Current), "id"));

            // Tapping the same button on the reopened detail page takes the entry out of the route
            // again.
            TapImage(button);
            WaitFor(() => MyRouteEntries() == 0);
            GoHome();
            TapImage("icon_my_route.png");
            // The condition never holds, so this just runs the loop for 300 ms to let the route
            // list load; an empty list leaves nothing else to wait for.
            PhonePlatform.RunUntil(() => false, 300);
            Assert.Empty(Rows);
        }

        [Theory]
        [InlineData("")]
        [InlineData("ENGLISH")]
        public void ContactTapAsksForThePhonePermissionAndDials(string language)
        {
            StartApp(language);
            TapImage("phone.png");
            WaitFor(() => Rows.Length == 3);
            // A fresh data folder holds no grant, so the permission starts Denied; the Granted
            // checked at the end shows the tap asked for it.
            Assert.Equal(PermissionStatus.Denied, CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Phone).Result);

            TapRowUnselected(1);

            WaitFor(() => PhonePlatform.DialedNumbers.Count == 1);
            // The number dialed must be the numero of the tapped row, the second of the three
            // contacts.
            Assert.Equal(Field(Rows[1], "numero"), PhonePlatform.DialedNumbers[0]);
            Assert.Equal(PermissionStatus.Granted, CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Phone).Result);
        }

        /// <summary>
        /// The query runs on a pool thread because this thread's synchronization context is the
        /// main loop, which is not pumped while Result blocks; a continuation posted back to it
        /// would never run.
        /// </summary>
        static int MyRouteEntries() => Task.Run(() => new DataAccess().GetItemsMinhaRotaAsync()).Result.Count;

        /// <summary>
        /// Opens a home tile, takes the given steps and opens the first row of the list.
        /// </summary>
        static void OpenRow(params string[] tileAndSteps)
        {
            TapImage(tileAndSteps[0]);
            // Waits for the tile's list to fill before tapping any filter label; the row tapped
            // afterwards is the first one the filtered list shows.
            WaitFor(() => Rows.Length > 0);
            for (var step = 1; step < tileAndSteps.Length; step++)
                TapText(tileAndSteps[step]);
            // The list page is kept so the wait below ends only once a new page has been pushed
            // over it.
            var list = Current;
            TapRow(0);
            WaitFor(() => Current != list);
        }
    }
}
