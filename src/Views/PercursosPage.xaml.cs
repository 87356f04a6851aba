/*
 * Lists percursos from PercursosViewModel and opens PercursosDetailPage for a tapped
 * PercursosModel. Loading runs on appearance only while ItemsPercursos is empty. A list that is
 * still empty after a load is loaded again on each return to the page.
 */
using LorraLia.Models;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PercursosPage : ContentPage
    {
        PercursosViewModel viewModel;

        public PercursosPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new PercursosViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (viewModel.ItemsPercursos.Count == 0)
                viewModel.LoadItemsCommand.Execute(null);
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await Navigation.PushAsync(new PercursosDetailPage(new PercursosDetailViewModel((PercursosModel)e.Item)));
        }
    }
}
