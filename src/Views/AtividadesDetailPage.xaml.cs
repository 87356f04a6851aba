/*
 * Shows the given AtividadeDetailViewModel; tapping the favourite icon deletes the stored
 * favourite when GetFavById finds one, otherwise saves it, and sets imgFav's picture to match.
 */
using System;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AtividadesDetailPage : ContentPage
    {
        AtividadeDetailViewModel viewModel;

        public AtividadesDetailPage(AtividadeDetailViewModel viewModel)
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
