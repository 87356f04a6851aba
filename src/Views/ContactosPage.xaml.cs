/*
 * Shows a list of emergency contacts from ContactosViewModel, which is also the page's binding
 * context, and loads them when the page appears while the list is still empty. Tapping a row asks
 * for phone permission through Plugin.Permissions. If permission is granted, the row's number goes
 * to the platform IEmergencyButtons service to place the call. The remaining handlers move through
 * the navigation stack or open the app's store page for the current platform.
 */
using LorraLia.Models;
using LorraLia.ViewModels;
using LorraLia.Views;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactosPage : ContentPage
    {
        public ObservableCollection<string> Items { get; set; }

        /// <summary>
        /// Kept so that OnAppearing and Handle_ItemTapped use the same view model instance that was
        /// set as BindingContext.
        /// </summary>
        ContactosViewModel contactosViewModel;
        /// <summary>
        /// Holds the most recently tapped contact and is overwritten on every tap.
        /// </summary>
        ContactosModel contactos;

        public ContactosPage()
        {
            InitializeComponent();

            // Keeps content clear of the notch and home-indicator areas on iOS; other platforms
            // ignore this setting.
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);
            NavigationPage.SetHasBackButton(this, false);
            // With the bar and back button hidden, going back or home is done only through the tap
            // and toolbar handlers below.
            NavigationPage.SetHasNavigationBar(this, false);
            BindingContext = contactosViewModel = new ContactosViewModel();
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;

            // The tapped row comes with the event, whether or not the list has selected it yet.
            contactos = e.Item as ContactosModel;

            // If the tapped item is not a ContactosModel, the first loaded contact is called
            // instead; if the list is empty, nothing happens.
            if (contactos == null)
            {
                if (contactosViewModel.ItemsContactos.Count > 0)
                {
                    contactos = contactosViewModel.ItemsContactos[0];
                }
                else
                {
                    return;
                }
            }

            // The selection is cleared only after the permission and call flow finishes, so the
            // row stays highlighted while any dialogs are shown.
            await callEmergenciaAsync(contactos.numero);

            ((ListView)sender).SelectedItem = null;
        }

        async Task callEmergenciaAsync(string numero)
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Phone);

                if (status != PermissionStatus.Granted)
                {
                    // The explanatory alert appears before the system prompt only when the plugin
                    // says a rationale should be shown.
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Phone))
                    {
                        await DisplayAlert("Precisamos de Permissão", "Autoriza a utilização da aplicação de chamadas?", "Sim");
                    }

                    // If the result has no Phone entry, status keeps the value it had before the
                    // request.
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Phone);
                    //Best practice to always check that the key exists
                    if (results.ContainsKey(Permission.Phone))
                        status = results[Permission.Phone];
                }

                if (status == PermissionStatus.Granted)
                {
                    DependencyService.Get<LorraLia.DependencyServices.IEmergencyButtons>().CallFixo(numero);
                }
                else if (status != PermissionStatus.Unknown)
                {
                    await DisplayAlert("Permissão negada.", "Não é possível continuar.", "OK");
                }
                else
                {
                    await DisplayAlert("Sem permissão telefone.", "Não é possível continuar.", "OK");
                }
            }
            catch (Exception ex)
            {
                await DisplayAlert("Erro.", "Pedimos desculpa pelo inconveniente.", "OK");
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Loading only when the list is empty avoids a reload on every return to the page; if
            // a load produced no items, it is retried on the next appearance.
            if (contactosViewModel.ItemsContactos.Count == 0)
            {
                contactosViewModel.LoadItemsCommand.Execute(null);
            }
        }

        async void TapGestureRecognizer_Tapped_2(System.Object sender, System.EventArgs e)
        {
            await Navigation.PopToRootAsync();
        }

        private void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            // Any other platform opens nothing.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Device.OpenUri(
                        new Uri("https://itunes.apple.com/us/app/lorralia-pro/idIOS_APP_ID?ls=1&mt=8"));
                    break;
                case Device.Android:
                    Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=ANDROID_APP_ID"));
                    break;
            }
        }

        async void ToolbarItem_ClickedAsync(System.Object sender, System.EventArgs e)
        {
            await Navigation.PopToRootAsync();
        }

        async void TapGestureRecognizer_Tapped(System.Object sender, System.EventArgs e)
        {
            // Goes back one page, whereas the other two back handlers return to the root page.
            await Navigation.PopAsync();
        }

        async void TapGestureRecognizer_Tapped_1(System.Object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new PontosInteressesPage());
        }

        async void TapGestureRecognizer_Tapped_5(System.Object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new PercursosPage());
        }

        async void TapGestureRecognizer_Tapped_6(System.Object sender, System.EventArgs e)
        {
            await Navigation.PushAsync(new RotasPage());
        }
    }
}
