/*
 * Creates its own AlojamentosViewModel, loads items on first appearance and pushes a detail page
 * for the tapped item.
 */
using LorraLia.Models;
using LorraLia.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AlojamentosPage : ContentPage
    {
        AlojamentosViewModel viewModel;

        public AlojamentosPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new AlojamentosViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Loading only when empty stops a return from the detail page from reloading; an empty
            // result retries next time.
            if (viewModel.ItemsAlojamentos.Count == 0)
                viewModel.LoadItemsCommand.Execute(null);
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await Navigation.PushAsync(new AlojamentosDetailPage(new AlojamentosDetailViewModel((AlojamentosModel)e.Item)));
        }
    }
}
