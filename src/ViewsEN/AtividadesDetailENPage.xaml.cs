/*
 * English detail page for one activity, bound to the view model passed in. A tap on the favourite
 * icon hands imgFav, the current favourite lookup, DeleteFav and SaveFav to
 * DetailPageTaps.ToggleFavorite.
 */
using System;
using LorraLia.ViewModelsEN;
using LorraLia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AtividadesDetailENPage : ContentPage
    {
        AtividadeDetailENViewModel viewModel;

        public AtividadesDetailENPage(AtividadeDetailENViewModel viewModel)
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
