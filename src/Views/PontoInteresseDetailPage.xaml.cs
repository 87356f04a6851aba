/*
 * Shows one point of interest bound to the view model passed in. Two taps toggle its state through
 * DetailPageTaps. The favourite tap passes imgFav, the current favourite lookup, DeleteFav and
 * SaveFav. The save tap passes the current GetMinhaRotaById result, DeleteMinhaRota and
 * SaveMinhaRota.
 */
using System;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PontoInteresseDetailPage : ContentPage
    {
        PontoInteresseDetailViewModel viewModel;

        public PontoInteresseDetailPage(PontoInteresseDetailViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = this.viewModel = viewModel;
        }

        async void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            await DetailPageTaps.ToggleFavorite(imgFav, viewModel.GetFavById(), viewModel.DeleteFav, viewModel.SaveFav);
        }

        async void OnTappedSave(object sender, EventArgs e)
        {
            // GetMinhaRotaById runs at the tap, before Toggle is entered, so the toggle works from
            // the saved state as it stood at that moment.
            await DetailPageTaps.Toggle(viewModel.GetMinhaRotaById(), viewModel.DeleteMinhaRota, viewModel.SaveMinhaRota);
        }
    }
}
