/*
 * English detail page for one point of interest, bound to the view model passed in. The favourite
 * tap hands imgFav, the current favourite lookup, DeleteFav and SaveFav to
 * DetailPageTaps.ToggleFavorite. The save tap hands the current GetMinhaRotaById result,
 * DeleteMinhaRota and SaveMinhaRota to DetailPageTaps.Toggle.
 */
using System;
using LorraLia.ViewModelsEN;
using LorraLia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PontoInteresseDetailENPage : ContentPage
    {
        PontoInteresseDetailENViewModel viewModel;

        public PontoInteresseDetailENPage(PontoInteresseDetailENViewModel viewModel)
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
            await DetailPageTaps.Toggle(viewModel.GetMinhaRotaById(), viewModel.DeleteMinhaRota, viewModel.SaveMinhaRota);
        }
    }
}
