/*
 * English detail page for a route, bound to the RotasDetailViewModel passed in. Its taps toggle
 * the route through GetMinhaRotaById with DeleteMinhaRota and SaveMinhaRota, and toggle it as a
 * favourite through DetailPageTaps.ToggleFavorite. Other taps go back by popping the navigation
 * stack or call DetailPageTaps.OpenStore. Unlike the other pages, it carries no XamlCompilation
 * attribute.
 */
using System;
using FFImageLoading.Forms;
using LorraLia.ViewModels;
using LorraLia.Views;
using Xamarin.Forms;

namespace LorraLia.ViewsEN
{
    public partial class RotasDetailENPage : ContentPage
    {
        private CachedImage imgFavor;
        private CachedImage imgFav;
        private RotasDetailViewModel viewModel;

        public RotasDetailENPage(RotasDetailViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = this.viewModel = viewModel;
        }

        async void OnTappedSave(object sender, EventArgs e)
        {
            await DetailPageTaps.Toggle(viewModel.GetMinhaRotaById(), viewModel.DeleteMinhaRota, viewModel.SaveMinhaRota);
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Pops this page, returning to whichever page pushed it: the route list, the route
            // entries or the favourites.
            await Navigation.PopAsync();
        }

        async void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            await DetailPageTaps.ToggleFavorite(imgFav, viewModel.GetFavById(), viewModel.DeleteFav, viewModel.SaveFav);
        }

        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            DetailPageTaps.OpenStore();
        }
    }
}
