/*
 * English restaurant list that, unlike the other list pages here, keeps no view model field and
 * has no OnAppearing load. A tap casts the item to RestaurantesModel and opens the shared
 * RestaurantesDetailPage with a new detail view model.
 */
using LorraLia.Models;
using LorraLia.ViewModels;
using LorraLia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RestaurantesENPage : ContentPage
    {
        public RestaurantesENPage()
        {
            InitializeComponent();
            // The view model starts loading the restaurants as it is created.
            BindingContext = new RestaurantesViewModel();
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await Navigation.PushAsync(new RestaurantesDetailPage(new RestaurantesDetailViewModel((RestaurantesModel)e.Item)));
        }
    }
}
