/*
 * English accommodation list bound to a new AlojamentosENViewModel. Items load on appearance only
 * while ItemsAlojamentos is empty, so later visits keep the loaded list. A tap casts the item to
 * AlojamentosModel and opens AlojamentosDetailENPage with a detail view model built from it.
 */
using LorraLia.Models;
using LorraLia.ViewModelsEN;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlojamentosENPage : ContentPage
    {
        AlojamentosENViewModel viewModel;

        public AlojamentosENPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new AlojamentosENViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (viewModel.ItemsAlojamentos.Count == 0)
                viewModel.LoadItemsCommand.Execute(null);
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await Navigation.PushAsync(new AlojamentosDetailENPage(new AlojamentosDetailENViewModel((AlojamentosModel)e.Item)));
        }
    }
}
