/*
 * English route list bound to a new RotasViewModel. The load command runs on appearance only while
 * ItemsRotas is empty. A tapped RotasModel opens RotasDetailENPage with the same
 * RotasDetailViewModel that RotasPage uses.
 */
using LorraLia.Models;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RotasENPage : ContentPage
    {
        RotasViewModel viewModel;

        public RotasENPage()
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
            await Navigation.PushAsync(new RotasDetailENPage(new RotasDetailViewModel((RotasModel)e.Item)));
        }
    }
}
