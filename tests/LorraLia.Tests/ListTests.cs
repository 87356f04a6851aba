/*
 * These tests drive the app from its home tiles into list pages and check three things. Tapping a
 * row must open the matching detail page, and the rows from the last online load must show again
 * when connectivity is switched off. Region, locality and category taps must narrow the listed
 * ids. Each test starts the app, in the saved language when one is given, and waits for the rows
 * before it acts and asserts on the current page.
 */
using System;
using System.Linq;
using LorraLia.Views;
using LorraLia.ViewsEN;
using Phone;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xunit;

namespace LorraLia.Tests
{
    public class ListTests : AppTest
    {
        [Theory]
        [InlineData("", "atividadeshome.jpg", typeof(AtividadesDetailPage))]
        [InlineData("", "alojamentoshome.jpg", typeof(AlojamentosDetailPage))]
        [InlineData("", "guiadoscarrohome.jpg", typeof(PercursosDetailPage))]
        [InlineData("", "guiadospehome.jpg", typeof(RotasDetailPage))]
        [InlineData("ENGLISH", "atividadeshomeEN.jpg", typeof(AtividadesDetailENPage))]
        [InlineData("ENGLISH", "alojamentoshomeEN.jpg", typeof(AlojamentosDetailENPage))]
        [InlineData("ENGLISH", "guiadoscarrohomeEN.jpg", typeof(PercursosDetailENPage))]
        [InlineData("ENGLISH", "guiadospehomeEN.jpg", typeof(RotasDetailENPage))]
        [InlineData("ENGLISH", "restaurantes_homeEN.jpg", typeof(RestaurantesDetailPage))]
        public void RowTapOpensTheDetailOfThatRow(string language, string tile, Type detail)
        {
            StartApp(language);
            TapImage(tile);
            // Waiting for at least two rows makes index 1 valid, and keeping that row object lets
            // the detail page's item be checked by reference.
            WaitFor(() => Rows.Length > 1);
            var row = Rows[1];

            TapRow(1);

            WaitFor(() => detail.IsInstanceOfType(Current));
            // Assert.Same requires the very row object that was tapped, so an equal copy would
            // fail.
            Assert.Same(row, Item(Current));
        }

        [Theory]
        [InlineData("atividadeshome.jpg", "1,2")]
        [InlineData("alojamentoshome.jpg", "1,2,3")]
        [InlineData("guiadoscarrohome.jpg", "1,2")]
        [InlineData("guiadospehome.jpg", "1,2")]
        [InlineData("phone.png", "1,2,3")]
        public void OfflineListShowsTheRowsOfTheLastOnlineLoad(string tile, string ids)
        {
            StartApp();
            TapImage(tile);
            WaitFor(() => Ids == ids);
            // Refreshing, then waiting until refreshing stops with the same ids, settles the
            // online state before the app goes offline.
            List.RefreshCommand.Execute(null);
            WaitFor(() => !List.IsRefreshing && Ids == ids);
            GoHome();

            // With connectivity reported off, reopening the same tile must still yield the earlier
            // ids, for example "1,2,3" for the accommodation tile.
            CrossConnectivity.Current.SwitchedOff = true;
            TapImage(tile);

            // The wait stops only after refreshing ends and rows exist, so the comparison never
            // sees an empty list from a load still in progress.
            WaitFor(() => !List.IsRefreshing && Rows.Length > 0);
            Assert.Equal(ids, Ids);
        }

        [Theory]
        [InlineData("TODOS", "1,2,3")]
        [InlineData("GERÊS", "1,2")]
        public void RestaurantRegionShowsItsLocalitiesWhichFilterTheList(string locality, string ids)
        {
            StartApp();
            TapImage("restaurantes_home.jpg");
            // Four rows mark the initial load as complete before the region is tapped.
            WaitFor(() => Rows.Length == 4);

            TapText("PARQUE NACIONAL PENEDA-GERÊS");
            Assert.Equal(new[] { "TODOS", "GERÊS", "CAMPO DO GERÊS" }, Localities());
            TapText(locality);

            Assert.True(List.IsVisible);
            Assert.Equal(ids, Ids);
            // Both "1,2,3" and "1,2" have id 2 at index 1, so either filter opens the detail for
            // id 2.
            TapRowUnselected(1);
            WaitFor(() => Current is RestaurantesDetailPage);
            Assert.Equal("2", Field(Item(Current), "id"));
        }

        [Theory]
        [InlineData("", "pinteressehome.jpg", "PARQUE NACIONAL PENEDA-GERÊS", "TODOS", typeof(PontoInteresseDetailPage))]
        [InlineData("ENGLISH", "pinteressehomeEN.jpg", "PAPQUE NACIONAL PENEDA-GERÊS", "ALL", typeof(PontoInteresseDetailENPage))]
        public void PointsOfInterestGoByRegionLocalityAndCategory(string language, string tile, string region, string all, Type detail)
        {
            StartApp(language);
            TapImage(tile);
            WaitFor(() => Rows.Length == 4);

            TapText(region);
            Assert.Equal(new[] { all, "GERÊS", "CAMPO DO GERÊS" }, Localities());
            TapText("GERÊS");
            Assert.Equal("1,2", Ids);
            // The category narrows the GERÊS rows from "1,2" to "2", so row 0 is id 2.
            TapText("CASCATA");
            Assert.Equal("2", Ids);

            TapRow(0);
            WaitFor(() => detail.IsInstanceOfType(Current));
            Assert.Equal("2", Field(Item(Current), "id"));
        }

        [Theory]
        [InlineData("", "pinteressehome.jpg", "PARQUE NACIONAL PENEDA-GERÊS", "TODOS", typeof(PontoInteresseDetailPage))]
        [InlineData("ENGLISH", "pinteressehomeEN.jpg", "PAPQUE NACIONAL PENEDA-GERÊS", "ALL", typeof(PontoInteresseDetailENPage))]
        public void AllPointsOfInterestListsTheWholeRegionAndItsCategories(string language, string tile, string region, string all, Type detail)
        {
            StartApp(language);
            TapImage(tile);
            WaitFor(() => Rows.Length == 4);

            TapText(region);
            TapText(all);

            Assert.Equal("1,2,3", Ids);
            // Index 2 of "1,2,3" is id 3.
            TapRowUnselected(2);
            WaitFor(() => detail.IsInstanceOfType(Current));
            Assert.Equal("3", Field(Item(Current), "id"));
            // The pop is pumped so that the list page is current again before the category label
            // is tapped.
            Current.Navigation.PopAsync();
            PhonePlatform.Pump();
            TapText("CASCATA");
            Assert.Equal("2", Ids);
        }

        [Fact]
        public void RouteDetailShowsPlainTextAndHidesEmptyRows()
        {
            StartApp();
            TapImage("guiadoscarrohome.jpg");
            // The driving routes list holds exactly two rows here.
            WaitFor(() => Rows.Length == 2);

            TapRow(1);
            WaitFor(() => Current is PercursosDetailPage);

            Assert.Equal("Routes", Current.Title);
            Assert.Contains(Current.Descendants().OfType<Label>(), l => l.Text == Field(Item(Current), "titulo").ToUpper());
            // No label may contain "<", so the detail must show its text without markup.
            Assert.DoesNotContain(Current.Descendants().OfType<Label>(), l => l.Text != null && l.Text.Contains("<"));
            // Field "A:" has a value and stays visible, while the empty "G:" row is hidden.
            Assert.True(RowOf("A:").IsVisible);
            Assert.False(RowOf("G:").IsVisible);
        }

        /// <summary>
        /// Returns the label texts under stkRegionsDetails in visual order, which is the order the
        /// tests assert.
        /// </summary>
        static string[] Localities() => Current.FindByName<StackLayout>("stkRegionsDetails").Descendants().OfType<Label>().Select(l => l.Text).ToArray();

        /// <summary>
        /// Climbs two parents from the caption label to the row container, whose visibility is what
        /// the route test checks.
        /// </summary>
        static VisualElement RowOf(string caption) => (VisualElement)Find<Label>(l => l.Text == caption).Parent.Parent;
    }
}
