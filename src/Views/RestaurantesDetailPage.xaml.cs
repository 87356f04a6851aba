/*
 * Shows one restaurant bound to the view model passed in. Tapping the favourite icon hands imgFav,
 * the current favourite lookup, DeleteFav and SaveFav to DetailPageTaps.ToggleFavorite, the same
 * call the other detail pages make.
 */
using System;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RestaurantesDetailPage : ContentPage
    {
        RestaurantesDetailViewModel viewModel;

        public RestaurantesDetailPage(RestaurantesDetailViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = this.viewModel = viewModel;
        }

        async void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            await DetailPageTaps.ToggleFavorite(imgFav, viewModel.GetFavById(), viewModel.DeleteFav, viewModel.SaveFav);
        }
    }
}
