/*
 * Lists contacts from ContactosViewModel with English messages and calls a tapped contact's numero
 * through the IEmergencyButtons dependency service. Contacts load on appearance only while
 * ItemsContactos is empty. The tap handler checks the phone permission with Plugin.Permissions and
 * may explain and request it. It then places the call, or shows an alert telling why it cannot.
 */
using System;
using LorraLia.Models;
using LorraLia.ViewModels;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorraLia.ViewsEN
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactosENPage : ContentPage
    {
        ContactosViewModel viewModel;

        public ContactosENPage()
        {
            InitializeComponent();
            BindingContext = viewModel = new ContactosViewModel();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (viewModel.ItemsContactos.Count == 0)
                viewModel.LoadItemsCommand.Execute(null);
        }

        // The call is placed once the phone permission is granted, asking for it first when needed.
        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Phone);
                // The explanation alert appears only when
                // ShouldShowRequestPermissionRationaleAsync returns true. Its single Yes button
                // just closes it before the request is made either way.
                if (status != PermissionStatus.Granted)
                {
                    if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission.Phone))
                        await DisplayAlert("We Need Permission", "Authorizes The Use Of The Call Application?", "Yes");

                    var results = await CrossPermissions.Current.RequestPermissionsAsync(Permission.Phone);
                    // If the result has no phone entry, status keeps the value from the check,
                    // which was not Granted, so no call is made.
                    if (results.ContainsKey(Permission.Phone))
                        status = results[Permission.Phone];
                }

                if (status == PermissionStatus.Granted)
                    DependencyService.Get<DependencyServices.IEmergencyButtons>().CallFixo(((ContactosModel)e.Item).numero);
                else if (status != PermissionStatus.Unknown)
                    await DisplayAlert("Permission Denied.", "Can Not Continue.", "OK");
                else
                    await DisplayAlert("Without Smartphone Permission.", "Can Not Continue.", "OK");
            }
            catch (Exception)
            {
                await DisplayAlert("Error.", "We Apologize For The Inconvenience.", "OK");
            }
        }
    }
}
