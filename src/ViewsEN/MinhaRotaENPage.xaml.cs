using LorraLia.Data;
using LorraLia.Models;
using LorraLia.ViewModels;
using LorraLia.ViewModelsEN;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MinhaRotaENPage : ContentPage
    {
        public MinhaRotaENPage()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            MyListView.ItemsSource = await new DataAccess().GetItemsMinhaRotaAsync();
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var entry = (MinhaRota)e.Item;
            await Navigation.PushAsync(DetailPage(entry.tipo, entry.id));
        }

        /// <summary>
        /// The English detail page of a route entry, which is a point of interest or one of the
        /// two kinds of route; the favourites page opens these too.
        /// </summary>
        internal static Page DetailPage(string tipo, string id)
        {
            var db = new DataAccess();

            if (tipo == "ponto de interesse")
                return new PontoInteresseDetailENPage(new PontoInteresseDetailENViewModel(db.GetItemPInteresseById(id)));
            if (tipo == "autoguiado a pé")
                return new RotasDetailENPage(new RotasDetailViewModel(db.GetItemRotasById(id)));
            return new PercursosDetailENPage(new PercursosDetailViewModel(db.GetItemPercursosById(id)));
        }
    }
}
