/*
 * Lists routes from RotasViewModel and opens RotasDetailPage for a tapped RotasModel. The load
 * command runs on appearance only while ItemsRotas is empty, so once items exist, returning to the
 * page reuses them without reloading.
 */
using LorraLia.Models;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RotasPage : ContentPage
    {
        RotasViewModel viewModel;

        public RotasPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new RotasViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (viewModel.ItemsRotas.Count == 0)
                viewModel.LoadItemsCommand.Execute(null);
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await Navigation.PushAsync(new RotasDetailPage(new RotasDetailViewModel((RotasModel)e.Item)));
        }
    }
}
