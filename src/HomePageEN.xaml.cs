/*
 * Drives the English home screen: a five-slide banner that a timer advances every five seconds,
 * three item carousels whose chosen item opens a detail page, tap handlers that push list pages
 * onto the navigation stack, an emergency call gated by the phone permission, and a picker that
 * switches to the Portuguese home page. The page is its own binding context, so the XAML can bind
 * to ItemsSource and Position. Three fields hold the last selection from each carousel. Each is
 * set by an ItemSelected handler and read by the matching Tapped handler.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using NavigationPage = Xamarin.Forms.NavigationPage;
using LorraLia.Models;
using LorraLia.DependencyServices;
using LorraLia.ViewModelsEN;
using LorraLia.ViewsEN;
using Plugin.Permissions.Abstractions;
using System.ComponentModel;

using Plugin.Connectivity;
using System.Collections.Generic;

namespace LorraLia
{
    public partial class HomePageEN : ContentPage, INotifyPropertyChanged
    {
        public List<Slide> ItemsSource { get; set; }
		/// <summary>
		/// Supplies the activity, accommodation and point-of-interest lists that the Tapped
		/// handlers fall back to when nothing has been selected yet.
		/// </summary>
		HomeENViewModel viewModel = new HomeENViewModel();
        /// <summary>
        /// Each of these three fields keeps the last selection from its carousel and stays null
        /// until an ItemSelected event fires.
        /// </summary>
        ActivitiesModel atividade;
        AlojamentosModel alojamento;
        PontosInteresseModel pontointeresse;
        public string lang;

        /// <summary>
        /// Raises PropertyChanged on every set, even when the value is unchanged. TapCarousel reads
        /// this property to decide which page to open.
        /// </summary>
        public int Position
        {
            get { return _position; }
            set
            {
                _position = value;
                OnPropertyChanged("Position");
            }
        }

        int _position;
        public HomePageEN()
        {
            InitializeComponent();

            // Starts from the stored language key, and OnModeChosen overwrites it when the picker
            // changes.
            lang = Helpers.Settings.Key;

            // ItemsSource is assigned further down the constructor but before the first tick five
            // seconds later, so Count is 5 by then. The modulo wraps the banner, for example (4 +
            // 1) % 5 = 0 returns to the first slide.
            Device.StartTimer(TimeSpan.FromSeconds(5), () =>
            {
                ImageCarouselView.Position = (ImageCarouselView.Position + 1) % ItemsSource.Count;
                // The timer keeps running while the page stays in the navigation, and stops once
                // the page is removed.
                return Parent != null;
            });
            On<iOS>().SetUseSafeArea(true);

            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, false);

            ItemsSource = new List<Slide>
            {

				new Slide { Image = "Slide1.jpg" , Titulo = "GET TO KNOW PLACES" , SubTitulo = "WUNDERFULL AND UNIQUES!" , Butao = "VIEW MORE" },

				new Slide { Image = "Slide2.jpg" , Titulo = "GET TO KNOW FANTASTIC PLACES" , SubTitulo = "BREATHING FRESH AIR" , Butao = "VIEW MORE" },

                new Slide { Image = "Slide3.jpg" , Titulo = "THE MOST AWESOME NATURAL" , SubTitulo = "PLACE IN PORTUGAL!" , Butao = "VIEW MORE" },

                new Slide { Image = "Slide4.jpg" , Titulo = "THE BEST ACCOMMODATIONS IN" , SubTitulo = "PARQUE NACIONAL PENEDA-GERÊS" , Butao = "VIEW MORE" },

                new Slide { Image = "Slide5.jpg" , Titulo = "KNOW THE WILDLIFE OF" , SubTitulo = "PARQUE NACIONAL PENEDA-GERÊS" , Butao = "VIEW MORE" },

            };


            // Must follow the ItemsSource assignment, because setting the binding context makes
            // the XAML bindings read the page's properties.
            BindingContext = this;

            // The constructor adds only this entry, which is the one value OnModeChosen acts on.
            LanguagePicker.Items.Add("PORTUGUÊS");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        async void Atividade_Tapped(object sender, EventArgs e)
        {

            // A null selection falls back to the first item, and an empty list leaves the tap
            // doing nothing.
            if (atividade == null)
            {
                if (viewModel.ItemsAtividades.Count > 0)
                {
                    atividade = viewModel.ItemsAtividades[0];
                }
                else
                {
                    return;
                }

            }

            // The stored selection is kept after navigation, so a later tap opens the same item
            // again.
            await Navigation.PushAsync(new AtividadesDetailENPage(new AtividadeDetailENViewModel(atividade)));
        }


        void CarouselAtividades_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // The "as" cast gives null for any item that is not an ActivitiesModel, so the next
            // tap falls back to the first list item.
            atividade = (e.SelectedItem as ActivitiesModel);
        }


        async void Alojamento_Tapped(object sender, EventArgs e)
        {
            // Same fallback as Atividade_Tapped: with no selection it uses the first
            // accommodation, and with an empty list it does nothing.
            if (alojamento == null)
            {
                if (viewModel.ItemsAlojamentos.Count > 0)
                {
                    alojamento = viewModel.ItemsAlojamentos[0];
                }
                else
                {
                    return;
                }


            }

            await Navigation.PushAsync(new AlojamentosDetailENPage(new AlojamentosDetailENViewModel(alojamento)));
        }

        void CarouselAlojamentos_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            alojamento = (e.SelectedItem as AlojamentosModel);
        }

        async void PontoInteresse_Tapped(object sender, EventArgs e)
        {

            // Same fallback for points of interest.
            if (pontointeresse == null)
            {
                if (viewModel.ItemsPontosInteresse.Count > 0)
                {
                    pontointeresse = viewModel.ItemsPontosInteresse[0];
                }
				else
                {
                    return;
                }


            }


            await Navigation.PushAsync(new PontoInteresseDetailENPage(new PontoInteresseDetailENViewModel(pontointeresse)));
        }

        void CarouselPontos_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            pontointeresse = (e.SelectedItem as PontosInteresseModel);
        }

		async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new AtividadesENPage());
		}

		async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new AlojamentosENPage());
		}

		async void TapPercursos(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new PercursosENPage());
		}

		async void TapRotas(object sender, EventArgs e)
		{
			await Navigation.PushAsync(new RotasENPage());
		}


        async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PontosInteressesENPage());
        }


        async void TapPhone(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new ContactosENPage());
        }

        async void TapFavoritos(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new FavoritosENPage());
        }


        async void TapMinhaRota(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new MinhaRotaENPage());
        }


        async void TapEmergencia(object sender, EventArgs e)
        {
            try
            {
                // First checks the current Phone permission status, so the user is only prompted
                // when it is not already granted.
                var status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Phone);
                if (status != PermissionStatus.Granted)
                {
                    if (await Plugin.Permissions.CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Plugin.Permissions.Abstractions.Permission.Phone))
                    {
                        // This alert has one button, so it only informs and pauses. The permission
                        // request below always follows it.
                        await DisplayAlert("We Need Permission", "Authorizes The Use Of The Call Application?", "Yes");
                    }

                    var results = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Phone);
                    // If the result dictionary lacks the Phone key, the status from the earlier
                    // check stays in use.
                    if (results.ContainsKey(Plugin.Permissions.Abstractions.Permission.Phone))
                    {
                        status = results[Plugin.Permissions.Abstractions.Permission.Phone];
                    }

                }

                if (status == PermissionStatus.Granted)
                {
                    // The platform-specific IEmergencyButtons implementation places the call to
                    // 112.
                    DependencyService.Get<IEmergencyButtons>().CallFixo("112");
                }
                else if (status != PermissionStatus.Unknown)
                {
                    await DisplayAlert("Permission Denied.", "Can Not Continue.", "OK");
                }
                else
                {
                    await DisplayAlert("Without Smartphone Permission.", "Can Not Continue.", "OK");
                }
            }
            catch (Exception)
            {
                // Any exception from the permission plugin, the alerts or the dependency call ends
                // here with a generic message instead of reaching the async void handler.
                await DisplayAlert("Error.", "We Apologize For The Inconvenience.", "OK");
            }

        }




        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            // Opens the store page for the current platform. On any platform other than iOS or
            // Android the tap does nothing.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Device.OpenUri(new Uri("https://itunes.apple.com/us/app/example-app-pro/id0000000000?ls=1&mt=8"));
                    break;

                case Device.Android:
                    Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=com.example.tourguide.pro"));
                    break;



            }
        }


        async void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new RestaurantesENPage());
        }


        void TapGestureRecognizer_Tapped_clickblog(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("http://regionguide.example/aregiao/"));
        }

        async void TapCarousel(object sender, EventArgs e)
        {
            // Positions 0 to 3 map to the first four slides' target pages. Position 4, or any
            // other value, opens the web page in the final else.
            if (Position == 0)
            {
                await Navigation.PushAsync(new PontosInteressesENPage());
            }

            else if (Position == 1)
            {
                await Navigation.PushAsync(new RotasENPage());
            }
            else if (Position == 2)
            {
                await Navigation.PushAsync(new AtividadesENPage());
            }
            else if (Position == 3)
            {
                await Navigation.PushAsync(new AlojamentosENPage());
            }
            else
            {
                Device.OpenUri(new Uri("https://regionguide.example/aregiao/?blog=fauna-e-flora"));
            }

        }

        async void OnModeChosen(object sender, EventArgs args)
        {
            // The selected text becomes the page's language and is compared with the Portuguese
            // label.
            lang = LanguagePicker.Items[LanguagePicker.SelectedIndex];

            if (lang == "PORTUGUÊS")
            {
                // Pushes the Portuguese home page first, then removes this page so that going back
                // cannot return to the English home. The chosen language is saved only after that.
                await Navigation.PushAsync(new HomePage());
                Navigation.RemovePage(this);
                Helpers.Settings.Key = lang;
            }
        }
    }
}
