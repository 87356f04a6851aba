/*
 * Registers nine data services with DependencyService so they can be fetched by type, then opens
 * HomePageEN when the saved language key is exactly "ENGLISH" and HomePage for any other value.
 */
using LorraLia.Services;
using Xamarin.Forms;

namespace LorraLia
{
    public class App : Application
    {
        public App()
        {
            DependencyService.Register<ActivitiesData>();
            DependencyService.Register<AlojamentosData>();
            DependencyService.Register<PontosInteresseData>();
            DependencyService.Register<PercursosData>();
            DependencyService.Register<RotasData>();
            DependencyService.Register<RestaurantesData>();
            DependencyService.Register<ContactosData>();
            DependencyService.Register<FavoritosData>();
            DependencyService.Register<MinhaRotaData>();

            // Both home pages save the chosen language under Settings.Key.
            Page home = Helpers.Settings.Key == "ENGLISH" ? (Page)new HomePageEN() : new HomePage();
            // The NavigationPage root is what lets list pages push detail pages with
            // Navigation.PushAsync.
            MainPage = new NavigationPage(home);
        }
    }
}
