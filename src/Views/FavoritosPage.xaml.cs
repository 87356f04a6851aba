/*
 * Shows the favourites list and opens the matching detail page for a tapped entry. The constructor
 * binds the page to a new FavoritosViewModel. OnAppearing starts the load only while the list is
 * empty. A tap reads the entry's tipo, fetches the full record by id through a new DataAccess and
 * pushes the matching detail page with a view model built from that record. The remaining handlers
 * pop back, push list pages, or open the store page for the running platform.
 */
using System;
using System.Collections.ObjectModel;
using LorraLia.Models;
using LorraLia.ViewModels;
using LorraLia.Data;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using ListView = Xamarin.Forms.ListView;
using NavigationPage = Xamarin.Forms.NavigationPage;

using FFImageLoading.Forms;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FavoritosPage : ContentPage
	{
        /// <summary>
        /// Kept next to BindingContext so handlers can read ItemsFavoritos directly without
        /// casting.
        /// </summary>
        FavoritosViewModel favoritosViewModel;

        public ObservableCollection<string> Items { get; set; }

        /// <summary>
        /// Holds the entry last read by a tap or selection handler, and each handler overwrites it
        /// before use.
        /// </summary>
        FavoritosLocal favoritos;
        public FavoritosPage()
		{
            InitializeComponent();
            // Keeps content inside the iOS safe area. The setting is a platform-specific that only
            // applies on iOS.
            On<iOS>().SetUseSafeArea(true);

            // Both the back button and the navigation bar are hidden, so the tap handlers that pop
            // or pop to root give the page its way back.
            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, false);

            BindingContext = favoritosViewModel = new FavoritosViewModel();
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            
            // The tapped row comes with the event, whether or not the list has selected it yet.
            favoritos = e.Item as FavoritosLocal;

            // If the item is not a FavoritosLocal, the first favourite is used instead, and with
            // an empty list there is nothing to open.
            if (favoritos == null)
            {
                if(favoritosViewModel.ItemsFavoritos.Count > 0)
                {
                    favoritos = favoritosViewModel.ItemsFavoritos[0];
                }
                else
                {
                    return;
                }
                
            }

            // tipo must equal one of these strings exactly, case, spaces and accents included. Any
            // other value opens no page and only clears the selection.
            if (favoritos.tipo == "atividade")
            {
                DataAccess daccess = new DataAccess();

                // This lookup is synchronous, unlike the list load, and the record goes straight
                // into the detail view model.
                ActivitiesModel atividade = daccess.GetItemActivitiesById(favoritos.id);

                await Navigation.PushAsync(new AtividadesDetailPage(new AtividadeDetailViewModel(atividade)));
            }
            ///Alojamento 
            else if (favoritos.tipo == "alojamento")
            {
                DataAccess daccess = new DataAccess();

                AlojamentosModel alojamento = daccess.GetItemAlojamentoById(favoritos.id);

                await Navigation.PushAsync(new AlojamentosDetailPage(new AlojamentosDetailViewModel(alojamento)));
            }

            else if (favoritos.tipo == "ponto de interesse")
            {
                DataAccess daccess = new DataAccess();

                PontosInteresseModel pinteresse = daccess.GetItemPInteresseById(favoritos.id);

                await Navigation.PushAsync(new PontoInteresseDetailPage(new PontoInteresseDetailViewModel(pinteresse)));
            }

            else if (favoritos.tipo == "autoguiado a pé")
            {
                DataAccess daccess = new DataAccess();

                RotasModel rota = daccess.GetItemRotasById(favoritos.id);

                await Navigation.PushAsync(new RotasDetailPage(new RotasDetailViewModel(rota)));
            }

            else if (favoritos.tipo == "autoguiado de carro")
            {
                DataAccess daccess = new DataAccess();

                PercursosModel percurso = daccess.GetItemPercursosById(favoritos.id);

                await Navigation.PushAsync(new PercursosDetailPage(new PercursosDetailViewModel(percurso)));
            }

            else if (favoritos.tipo == "restaurantes")
            {
                DataAccess daccess = new DataAccess();

                RestaurantesModel restaurantesModel = daccess.GetItemRestaurantesById(favoritos.id);

                await Navigation.PushAsync(new RestaurantesDetailPage(new RestaurantesDetailViewModel(restaurantesModel)));
            }

            ((ListView)sender).SelectedItem = null;
        }

        /// <summary>
        /// Only records the selected entry, falling back to the first favourite when nothing is
        /// selected, and it opens no page.
        /// </summary>
        async void Atividade_Tapped(object sender, EventArgs e)
        {
            favoritos = ((ListView)sender).SelectedItem as FavoritosLocal;
            if(favoritos == null  && favoritosViewModel.ItemsFavoritos.Count > 0)
            {
                favoritos = favoritosViewModel.ItemsFavoritos[0];
            }
        }



        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Loading only into an empty list keeps the rows when returning from a detail page. A
            // load that found zero favourites is retried on the next appearance.
            if (favoritosViewModel.ItemsFavoritos.Count == 0)
            {
                favoritosViewModel.LoadItemsCommand.Execute(null);
            }
        }

        async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            await Navigation.PopToRootAsync();
        }

        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            // Only iOS and Android have a store address here, so on any other platform the tap
            // does nothing.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Device.OpenUri(new System.Uri("https://itunes.apple.com/us/app/lorralia-pro/id1407424559?ls=1&mt=8"));
                    break;

                case Device.Android:
                    Device.OpenUri(new System.Uri("https://play.google.com/store/apps/details?id=pt.example.LorraLiaPago"));
                    break;
            }
        }

        async void ToolbarItem_ClickedAsync(object sender, EventArgs e)
        {
            await Navigation.PopToRootAsync();
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Goes back a single page, unlike the handlers that pop to the root.
            await Navigation.PopAsync();
        }

        async void MyListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below raises this event again with null, and returning here
            // stops the handler reacting to its own reset.
            if (e.SelectedItem == null)
                return;

            // Reads the list's current selection rather than e.SelectedItem, and only records the
            // entry without navigating.
            favoritos = ((ListView)sender).SelectedItem as FavoritosLocal;

            if (favoritos == null)
            {
                if (favoritosViewModel.ItemsFavoritos.Count > 0)
                {
                    favoritos = favoritosViewModel.ItemsFavoritos[0];
                }
                else
                {
                    return;
                }

            }


            ((ListView)sender).SelectedItem = null;
        }

        async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            // The list page is pushed on top of this one, so going back returns here with the
            // favourites still loaded.
            await Navigation.PushAsync(new PontosInteressesPage());
        }

        async void TapGestureRecognizer_Tapped_5(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PercursosPage());
        }

        async void TapGestureRecognizer_Tapped_6(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new RotasPage());
        }
    }
}
