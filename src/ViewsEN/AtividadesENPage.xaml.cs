/*
 * English activity list bound to a new ActivitiesENViewModel. Items load on appearance only while
 * ItemsAtividades is empty, so later visits keep the loaded list. A tap casts the item to
 * ActivitiesModel and opens AtividadesDetailENPage with a detail view model built from it.
 */
using LorraLia.Models;
using LorraLia.ViewModelsEN;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AtividadesENPage : ContentPage
    {
        ActivitiesENViewModel viewModel;

        public AtividadesENPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new ActivitiesENViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (viewModel.ItemsAtividades.Count == 0)
                viewModel.LoadItemsCommand.Execute(null);
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await Navigation.PushAsync(new AtividadesDetailENPage(new AtividadeDetailENViewModel((ActivitiesModel)e.Item)));
        }
    }
}
