/*
 * Lists saved favourites from FavoritosViewModel and opens a detail page for a tapped
 * FavoritosLocal, chosen by its tipo. Favourites load on appearance only while ItemsFavoritos is
 * empty. Each tap creates a new DataAccess and looks the item up again by id, so the page gets the
 * stored record, not the favourite entry.
 */
using LorraLia.Data;
using LorraLia.Models;
using LorraLia.ViewModels;
using LorraLia.ViewModelsEN;
using LorraLia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoritosENPage : ContentPage
    {
        FavoritosViewModel viewModel;

        public FavoritosENPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new FavoritosViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (viewModel.ItemsFavoritos.Count == 0)
                viewModel.LoadItemsCommand.Execute(null);
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var favorito = (FavoritosLocal)e.Item;
            var db = new DataAccess();

            // tipo must match these strings exactly. "atividade", "alojamento" and "restaurantes"
            // get their own pages. Any other value goes to MinhaRotaENPage.DetailPage, which
            // handles "ponto de interesse" and "autoguiado a pé" and opens a PercursosDetailENPage
            // for anything else.
            if (favorito.tipo == "atividade")
                await Navigation.PushAsync(new AtividadesDetailENPage(new AtividadeDetailENViewModel(db.GetItemActivitiesById(favorito.id))));
            else if (favorito.tipo == "alojamento")
                await Navigation.PushAsync(new AlojamentosDetailENPage(new AlojamentosDetailENViewModel(db.GetItemAlojamentoById(favorito.id))));
            else if (favorito.tipo == "restaurantes")
                await Navigation.PushAsync(new RestaurantesDetailPage(new RestaurantesDetailViewModel(db.GetItemRestaurantesById(favorito.id))));
            else
                await Navigation.PushAsync(MinhaRotaENPage.DetailPage(favorito.tipo, favorito.id));
        }
    }
}
