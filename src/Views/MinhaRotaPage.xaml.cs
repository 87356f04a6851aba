/*
 * Lists the saved route entries, reread from the local database on each appearance, and opens the
 * detail page that matches a tapped entry's tipo.
 */
using LorraLia.Data;
using LorraLia.Models;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MinhaRotaPage : ContentPage
    {
        public MinhaRotaPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Rereading here shows entries added or removed on a detail page once the user comes
            // back.
            MyListView.ItemsSource = await new DataAccess().GetItemsMinhaRotaAsync();
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var entry = (MinhaRota)e.Item;
            await Navigation.PushAsync(DetailPage(entry.tipo, entry.id));
        }

        /// <summary>
        /// The detail page of a route entry: only points of interest and the two kinds of route
        /// can be added to the route.
        /// </summary>
        static Page DetailPage(string tipo, string id)
        {
            var db = new DataAccess();

            // tipo must match exactly, case and accents included.
            if (tipo == "ponto de interesse")
                return new PontoInteresseDetailPage(new PontoInteresseDetailViewModel(db.GetItemPInteresseById(id)));
            if (tipo == "autoguiado a pé")
                return new RotasDetailPage(new RotasDetailViewModel(db.GetItemRotasById(id)));
            // Every other tipo, unknown ones included, falls through to PercursosDetailPage.
            return new PercursosDetailPage(new PercursosDetailViewModel(db.GetItemPercursosById(id)));
        }
    }
}
