/*
 * Builds the home screen: a top bar of icons with a language picker, a five-slide carousel that
 * advances on a timer, a column of tiles that push list pages, and a bottom bar that opens a store
 * page. The page is its own BindingContext, so the carousel and its indicators bind to ItemsSource
 * and Position on this class. Position is two-way bound to the carousel, so both timer ticks and
 * user swipes update it, and TapCarousel reads it to choose where a tap on a slide goes. The
 * language picker swaps this page for HomePageEN and stores the choice in Helpers.Settings.Key.
 */
namespace LorraLia {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using Xamarin.Forms;
    using Xamarin.Forms.PlatformConfiguration;
    using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
    using Xamarin.Forms.Xaml;
    using NavigationPage = Xamarin.Forms.NavigationPage;
    
    
    /// <summary>
    /// The layout is loaded from HomePage.xaml when a resource or XAML file provider supplies it.
    /// Otherwise InitializeComponent builds the same tree in code and wires the event handlers
    /// below.
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("HomePage.xaml")]
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public class HomePage : global::Xamarin.Forms.ContentPage, System.ComponentModel.INotifyPropertyChanged {
        
        
        /// <summary>
        /// Picker in the top bar, in the same grid cell as the language icon. The constructor fills
        /// it, and OnModeChosen handles its SelectedIndexChanged event.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private Xamarin.Forms.Picker LanguagePicker;
        
        /// <summary>
        /// Carousel whose Position the timer in the constructor advances directly. The two-way
        /// binding passes each change on to this page's Position property.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private global::Xamarin.Forms.CarouselView ImageCarouselView;
        
        /// <summary>
        /// InitializeComponent must run first so LanguagePicker and ImageCarouselView exist before
        /// the timer and the picker use them. ItemsSource does not raise change notifications, so
        /// it is assigned before BindingContext = this, which lets the bindings read the filled
        /// list.
        /// </summary>
        public HomePage() {
            this.InitializeComponent();
            this.lang = Helpers.Settings.Key;
            this.ItemsSource = new List<Models.Slide>()
            {
                new Models.Slide { Image = "Slide1.jpg", Titulo = "CONHEÇA SÍTIOS" , SubTitulo = "FANTÁSTICOS E ÚNICOS!", Butao = "VER MAIS" },
                new Models.Slide { Image = "Slide2.jpg", Titulo = "CONHEÇA LOCAIS FANTÁSTICOS", SubTitulo = "RESPIRANDO AR PURO", Butao = "VER MAIS" },
                new Models.Slide { Image = "Slide3.jpg", Titulo = "O DESTINO DE NATUREZA", SubTitulo = "MAIS RADICAL DE PORTUGAL!", Butao = "VER MAIS" },
                new Models.Slide { Image = "Slide4.jpg", Titulo = "OS MELHORES ALOJAMENTOS NO", SubTitulo = "PARQUE NACIONAL PENEDA-GERÊS", Butao = "VER MAIS" },
                new Models.Slide { Image = "Slide5.jpg", Titulo = "CONHEÇA A FAUNA E FLORA DO", SubTitulo = "PARQUE NACIONAL PENEDA-GERÊS", Butao = "VER MAIS" }
            };
            Device.StartTimer(TimeSpan.FromSeconds(5), () =>
            {
                // Wraps around the slide list: with five slides, position 4 becomes (4 + 1) % 5 =
                // 0.
                this.ImageCarouselView.Position = (this.ImageCarouselView.Position + 1) % ItemsSource.Count;
                // Returning true makes Device.StartTimer schedule the next tick; once the page is
                // removed from the navigation it returns false and the slideshow stops.
                return Parent != null;
            });
            On<iOS>().SetUseSafeArea(true);
            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, false);
            // Binds the carousel and indicators to this page's own ItemsSource and Position.
            this.BindingContext = this;
            //Populate languages picker
            LanguagePicker.Items.Add("ENGLISH");
        }
        
        /// <summary>
        /// Supplies the fallback item lists for the three detail-tap handlers. Each handler opens
        /// the first item when nothing has been swiped to yet.
        /// </summary>
        LorraLia.ViewModels.HomeViewModel viewModel = new LorraLia.ViewModels.HomeViewModel();
        /// <summary>
        /// Last item reported by the activities carousel, or null before any selection or when the
        /// selected item is not an ActivitiesModel.
        /// </summary>
        Models.ActivitiesModel atividade;
        Models.AlojamentosModel alojamento;
        Models.PontosInteresseModel pontointeresse;
        /// <summary>
        /// Language label loaded from Helpers.Settings.Key at construction and replaced when the
        /// picker changes.
        /// </summary>
        public string lang;
        private async void Atividade_Tapped(object sender, EventArgs e)
        {
            // If nothing was selected, the handler falls back to the first activity. If the list
            // is empty, it returns without navigating.
            if (atividade == null)
            {
                //  and the count is not 0 then goto posição 0 of list
                if (viewModel.ItemsAtividades.Count > 0)
                    atividade = viewModel.ItemsAtividades[0];
                else
                    return; // no items in list so show nothing
            }
            //  start the detail page with the object - but have to put that object ina new view model
            await Navigation.PushAsync(new Views.AtividadesDetailPage(new ViewModels.AtividadeDetailViewModel(atividade)));
        }
        // the swipe event properties
        void CarouselAtividades_ItemSelected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            // The "as" cast leaves the field null for any other item type, so the next tap uses
            // the fallback to the first item.
            atividade = e.SelectedItem as Models.ActivitiesModel;
        }
        // go to the alojamento detail page event
        private async void Alojamento_Tapped(object sender, EventArgs e)
        {
            // Uses the same fallback as Atividade_Tapped, applied to ItemsAlojamentos.
            if (alojamento == null)
            {
                //  and the count is not 0 then goto posição 0 of list
                if (viewModel.ItemsAlojamentos.Count > 0)
                    alojamento = viewModel.ItemsAlojamentos[0];
                else
                    return; // no items in list so show nothing
            }
            //  start the detail page with the object - but have to put that object ina new view model
            await Navigation.PushAsync(new Views.AlojamentosDetailPage(new ViewModels.AlojamentosDetailViewModel(alojamento)));
            
        }
        // the swipe event properties
        void CarouselAlojamentos_ItemSelected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            alojamento = e.SelectedItem as Models.AlojamentosModel;
        }
        // goto the ponto de interesse page
        private async void PontoInteresse_Tapped(object sender, EventArgs e)
        {
            // Uses the same fallback as Atividade_Tapped, applied to ItemsPontosInteresse.
            if (pontointeresse == null)
            {
                //  and the count is not 0 then goto posição 0 of list
                if (viewModel.ItemsPontosInteresse.Count > 0)
                    pontointeresse = viewModel.ItemsPontosInteresse[0];
                else
                    return; // no items in list so show nothing
            }
            //  start the detail page with the object - but have to put that object ina new view model
            await Navigation.PushAsync(new Views.PontoInteresseDetailPage(new ViewModels.PontoInteresseDetailViewModel(pontointeresse)));
            
        }
        // the swipe event properties
        void CarouselPontos_ItemSelected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            pontointeresse = e.SelectedItem as Models.PontosInteresseModel;
        }
        /// <summary>
        /// Adds no behaviour beyond the base page.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        /// <summary>
        /// The activities tile in the lower grid is wired to this handler.
        /// </summary>
        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.AtividadesPage());
        }

        /// <summary>
        /// The lodging tile in the lower grid is wired to this handler.
        /// </summary>
        private async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.AlojamentosPage());
        }

        /// <summary>
        /// The third tile in the tile column is wired to this handler.
        /// </summary>
        private async void TapPercursos(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.PercursosPage());
        }

        private async void TapRotas(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.RotasPage());
        }

        /// <summary>
        /// The second tile in the tile column and carousel slide 0 both open this page.
        /// </summary>
        private async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.PontosInteressesPage());
        }

        /// <summary>
        /// The phone icon in the top bar opens the contacts page; it does not place a call.
        /// </summary>
        private async void TapPhone(object sender, EventArgs e)
        {
            
                await Navigation.PushAsync(new Views.ContactosPage());
            
          
        }

        private async void TapFavoritos(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.FavoritosPage());
        }

        private async void TapMinhaRota(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.MinhaRotaPage());
        }

        /// <summary>
        /// Places a call through the platform IEmergencyButtons service, but only once phone
        /// permission is granted.
        /// </summary>
        private async void TapEmergencia(object sender, EventArgs e)
        {
            try
            {
                // Reads the current permission state first, so a user who has already granted it
                // sees no prompt.
                var status = await Plugin.Permissions.CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Phone); // we first check to see if we have permission

                if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    // The rationale alert only informs the user. The permission request below runs
                    // whichever way the alert is dismissed.
                    if (await Plugin.Permissions.CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Plugin.Permissions.Abstractions.Permission.Phone))
                    {
                        await this.DisplayAlert("Precisamos de Permissão", "Autoriza a utilização da aplicação de chamadas?", "Sim");
                    }

                    // ask permission
                    var results = await Plugin.Permissions.CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Phone);
                    // If the result has no entry for Phone, status keeps the value checked above.
                    if (results.ContainsKey(Plugin.Permissions.Abstractions.Permission.Phone))
                        status = results[Plugin.Permissions.Abstractions.Permission.Phone];
                }
                // Unknown gets its own message, separate from the other non-granted states.
                if (status == Plugin.Permissions.Abstractions.PermissionStatus.Granted)// we have permission so place the call
                {

                    DependencyService.Get<DependencyServices.IEmergencyButtons>().CallFixo("112");

                }
                else if (status != Plugin.Permissions.Abstractions.PermissionStatus.Unknown)
                {
                    await this.DisplayAlert("Permissão negada.", "Não é possível continuar.", "OK");
                }
                else  // status == Plugin.Permissions.Abstractions.PermissionStatus.Unknown
                {
                    await this.DisplayAlert("Sem permissão telefone.", "Não é possível continuar.", "OK");
                }
            }
            catch (Exception ex)
            {
                // Any failure in the permission checks or the call service ends in this generic
                // alert instead of an unhandled exception in the async void handler.
                await this.DisplayAlert("Erro.", "Pedimos desculpa pelo inconveniente.", "OK");
            }
        }

        /// <summary>
        /// Both the bottom bar and the video icon inside it raise this handler.
        /// </summary>
        private void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            // Opens a different store page for each platform; on any other platform the tap does
            // nothing.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    
                    Device.OpenUri(new Uri("https://itunes.apple.com/us/app/guia-pro/idAPP_STORE_ID?ls=1&mt=8"));
                    break;
                case Device.Android:
                    Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=PLAY_STORE_APP_ID"));
                    break;
            }
       }

       

        private async void TapGestureRecognizer_Tapped_4(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.RestaurantesPage());
        }

        /// <summary>
        /// Opens the blog in the device browser instead of pushing a page.
        /// </summary>
        private void TapGestureRecognizer_Tapped_clickblog(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("http://region-guide.example/aregiao/"));
        }
        
        /// <summary>
        /// Slide data for the carousel and the indicators. Its Count also sets the wrap point of
        /// the timer.
        /// </summary>
        public List<Models.Slide> ItemsSource { get; set; }

        

        /// <summary>
        /// Image and button taps on every slide come here. The handler reads the shared Position
        /// instead of the tapped item.
        /// </summary>
        private async void TapCarousel(object sender, EventArgs e)
        {
            // Slides 0 to 3 push list pages. Position 4, or any other value, opens the fauna and
            // flora blog entry in the browser.
            if (Position == 0)
            {
                await Navigation.PushAsync(new Views.PontosInteressesPage());
            }
            else if (Position == 1)
            {
                await Navigation.PushAsync(new Views.RotasPage());
            }
            else if (Position == 2)
            {
                await Navigation.PushAsync(new Views.AtividadesPage());
            }
            else if (Position == 3)
            {
                await Navigation.PushAsync(new Views.AlojamentosPage());
            }
            else
            {

                Device.OpenUri(new Uri("https://region-guide.example/aregiao/?blog=fauna-e-flora"));
            }
            
           
        }

        private int _position;

        /// <summary>
        /// Two-way bound to the carousel's Position and one-way bound to the indicators.
        /// </summary>
        public int Position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
                // Raising the notification moves the carousel and the indicator dots when Position
                // is set from code.
                OnPropertyChanged(nameof(Position));
            }
        }

        //When the selection is changed, the OnModeChosen method is called.
        async void OnModeChosen(object sender, EventArgs args)
        {
            // The picker holds only "ENGLISH", so the only index a user can select is 0.
            lang = LanguagePicker.Items[LanguagePicker.SelectedIndex];
            // Trigger the action based on the chosen language
            if (lang == "ENGLISH")
            {
                // The English page is pushed before this page is removed. This keeps a page on the
                // navigation stack throughout and stops the slide timer, which ends once Parent
                // becomes null.
                await Navigation.PushAsync(new HomePageEN());
                Navigation.RemovePage(this);
                // Saves the choice so the next construction of this page reads it back into lang.
                Helpers.Settings.Key = lang;
            }
        }
        /// <summary>
        /// Tries to load HomePage.xaml from a resource provider and then from a XAML file provider.
        /// If neither supplies the file, it builds the view tree here, registering LanguagePicker
        /// and ImageCarouselView by name and attaching every tap handler.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "0.0.0.0")]
        private void InitializeComponent() {
            if (global::Xamarin.Forms.Internals.ResourceLoader.ResourceProvider != null) {
                global::System.Reflection.Assembly resourceAssembly = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(HomePage)).Assembly;
                if (global::Xamarin.Forms.Internals.ResourceLoader.ResourceProvider(resourceAssembly.GetName(), "HomePage.xaml") != null) {
                    this.__InitComponentRuntime();
                    return;
                }
            }
            if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null) {
                if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(this.GetType()) != null) {
                    this.__InitComponentRuntime();
                    return;
                }
            }
            LorraLia.Helpers.CaseConverter caseConverter1 = new LorraLia.Helpers.CaseConverter();
            global::Xamarin.Forms.OnPlatform<double> onPlatform1 = new global::Xamarin.Forms.OnPlatform<double>();
            global::Xamarin.Forms.OnPlatform<global::Xamarin.Forms.Font> onPlatform2 = new global::Xamarin.Forms.OnPlatform<global::Xamarin.Forms.Font>();
            global::Xamarin.Forms.OnPlatform<double> onPlatform3 = new global::Xamarin.Forms.OnPlatform<double>();
            global::Xamarin.Forms.OnPlatform<string> onPlatform4 = new global::Xamarin.Forms.OnPlatform<string>();
            global::Xamarin.Forms.OnPlatform<double> onPlatform5 = new global::Xamarin.Forms.OnPlatform<double>();
            global::Xamarin.Forms.OnPlatform<double> onPlatform6 = new global::Xamarin.Forms.OnPlatform<double>();
            global::Xamarin.Forms.ResourceDictionary resourceDictionary1 = new global::Xamarin.Forms.ResourceDictionary();
            global::Xamarin.Forms.RowDefinition rowDefinition1 = new global::Xamarin.Forms.RowDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition1 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition2 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition3 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition4 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition5 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition6 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition7 = new global::Xamarin.Forms.ColumnDefinition();
            FFImageLoading.Forms.CachedImage cachedImage1 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.Label label1 = new global::Xamarin.Forms.Label();
            FFImageLoading.Forms.CachedImage cachedImage2 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.Picker picker1 = new global::Xamarin.Forms.Picker();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer1 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage3 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer2 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage4 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer3 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage5 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.Grid grid1 = new global::Xamarin.Forms.Grid();
            global::Xamarin.Forms.StackLayout stackLayout1 = new global::Xamarin.Forms.StackLayout();
            global::Xamarin.Forms.RowDefinition rowDefinition2 = new global::Xamarin.Forms.RowDefinition();
            global::Xamarin.Forms.RowDefinition rowDefinition3 = new global::Xamarin.Forms.RowDefinition();
            global::Xamarin.Forms.Xaml.BindingExtension bindingExtension1 = new global::Xamarin.Forms.Xaml.BindingExtension();
            global::Xamarin.Forms.Xaml.BindingExtension bindingExtension2 = new global::Xamarin.Forms.Xaml.BindingExtension();
            global::Xamarin.Forms.DataTemplate dataTemplate1 = new global::Xamarin.Forms.DataTemplate();
            global::Xamarin.Forms.CarouselView carouselView1 = new global::Xamarin.Forms.CarouselView();
            global::Xamarin.Forms.Xaml.BindingExtension bindingExtension3 = new global::Xamarin.Forms.Xaml.BindingExtension();
            global::Xamarin.Forms.Xaml.BindingExtension bindingExtension4 = new global::Xamarin.Forms.Xaml.BindingExtension();
            CarouselIndicators carouselIndicators1 = new CarouselIndicators();
            global::Xamarin.Forms.StackLayout stackLayout2 = new global::Xamarin.Forms.StackLayout();
            global::Xamarin.Forms.ContentView contentView1 = new global::Xamarin.Forms.ContentView();
            global::Xamarin.Forms.RowDefinition rowDefinition4 = new global::Xamarin.Forms.RowDefinition();
            FFImageLoading.Forms.CachedImage cachedImage6 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer4 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage7 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer5 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage8 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer6 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage9 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.Grid grid2 = new global::Xamarin.Forms.Grid();
            global::Xamarin.Forms.RowDefinition rowDefinition5 = new global::Xamarin.Forms.RowDefinition();
            FFImageLoading.Forms.CachedImage cachedImage10 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer7 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage11 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer8 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage12 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer9 = new global::Xamarin.Forms.TapGestureRecognizer();
            global::Xamarin.Forms.Grid grid3 = new global::Xamarin.Forms.Grid();
            global::Xamarin.Forms.StackLayout stackLayout3 = new global::Xamarin.Forms.StackLayout();
            global::Xamarin.Forms.ColumnDefinition columnDefinition8 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition9 = new global::Xamarin.Forms.ColumnDefinition();
            global::Xamarin.Forms.ColumnDefinition columnDefinition10 = new global::Xamarin.Forms.ColumnDefinition();
            FFImageLoading.Forms.CachedImage cachedImage14 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer10 = new global::Xamarin.Forms.TapGestureRecognizer();
            global::Xamarin.Forms.StackLayout stackLayout5 = new global::Xamarin.Forms.StackLayout();
            FFImageLoading.Forms.CachedImage cachedImage19 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.StackLayout stackLayout6 = new global::Xamarin.Forms.StackLayout();
            global::Xamarin.Forms.StackLayout stackLayout7 = new global::Xamarin.Forms.StackLayout();
            global::Xamarin.Forms.Grid grid4 = new global::Xamarin.Forms.Grid();
            global::Xamarin.Forms.ScrollView scrollView1 = new global::Xamarin.Forms.ScrollView();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer14 = new global::Xamarin.Forms.TapGestureRecognizer();
            global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer15 = new global::Xamarin.Forms.TapGestureRecognizer();
            FFImageLoading.Forms.CachedImage cachedImage20 = new FFImageLoading.Forms.CachedImage();
            global::Xamarin.Forms.Label label2 = new global::Xamarin.Forms.Label();
            global::Xamarin.Forms.StackLayout stackLayout8 = new global::Xamarin.Forms.StackLayout();
            global::Xamarin.Forms.StackLayout stackLayout9 = new global::Xamarin.Forms.StackLayout();
            HomePage mainPage1 = this;
            global::Xamarin.Forms.Internals.NameScope nameScope1 = new global::Xamarin.Forms.Internals.NameScope();
            global::Xamarin.Forms.Internals.NameScope.SetNameScope(mainPage1, nameScope1);
            ((global::Xamarin.Forms.Internals.INameScope)nameScope1).RegisterName("LanguagePicker", picker1);
            if (picker1.StyleId == null) {
                picker1.StyleId = "LanguagePicker";
            }
            ((global::Xamarin.Forms.Internals.INameScope)nameScope1).RegisterName("ImageCarouselView", carouselView1);
            if (carouselView1.StyleId == null) {
                carouselView1.StyleId = "ImageCarouselView";
            }
            this.LanguagePicker = picker1;
            this.ImageCarouselView = carouselView1;
            mainPage1.Resources = resourceDictionary1;
            resourceDictionary1.Add("caseConverter", caseConverter1);
            onPlatform1.iOS = 110;
            onPlatform1.Android = 110;
            resourceDictionary1.Add("ImageSize", onPlatform1);
            onPlatform2.iOS = ((global::Xamarin.Forms.Font)(new global::Xamarin.Forms.FontTypeConverter().ConvertFromInvariantString("Bold,16")));
            onPlatform2.Android = ((global::Xamarin.Forms.Font)(new global::Xamarin.Forms.FontTypeConverter().ConvertFromInvariantString("Bold,14")));
            resourceDictionary1.Add("LabelTitle", onPlatform2);
            onPlatform3.iOS = 16;
            onPlatform3.Android = 16;
            resourceDictionary1.Add("LabelSize", onPlatform3);
            onPlatform4.iOS = "Bold";
            onPlatform4.Android = "Bold";
            resourceDictionary1.Add("LabelTitleFamily", onPlatform4);
            onPlatform5.iOS = 12;
            onPlatform5.Android = 10;
            resourceDictionary1.Add("LabelSubtitleSize", onPlatform5);
            onPlatform6.iOS = 12;
            onPlatform6.Android = 12;
            resourceDictionary1.Add("btnSize", onPlatform6);
            mainPage1.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, global::Xamarin.Forms.Color.White);
            mainPage1.SetValue(global::Xamarin.Forms.Page.TitleProperty, "LorraLia");
            mainPage1.Resources = resourceDictionary1;
            stackLayout8.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            stackLayout8.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);
            stackLayout8.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            stackLayout1.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Start);
            stackLayout1.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            stackLayout1.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);
            stackLayout1.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(10, 0, 0, 0));
            stackLayout1.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0, 0.6392157077789307, 0.8941176533699036, 1));
            stackLayout1.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 70.0);
            stackLayout1.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
            grid1.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            grid1.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            grid1.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            rowDefinition1.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("40"));
            grid1.RowDefinitions.Add(rowDefinition1);
            columnDefinition1.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("40"));
            grid1.ColumnDefinitions.Add(columnDefinition1);
            columnDefinition2.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*"));
            grid1.ColumnDefinitions.Add(columnDefinition2);
            columnDefinition3.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("40"));
            grid1.ColumnDefinitions.Add(columnDefinition3);
            columnDefinition4.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("40"));
            grid1.ColumnDefinitions.Add(columnDefinition4);
            columnDefinition5.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("40"));
            grid1.ColumnDefinitions.Add(columnDefinition5);
            columnDefinition6.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("40"));
            grid1.ColumnDefinitions.Add(columnDefinition6);
            columnDefinition7.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("5"));
            grid1.ColumnDefinitions.Add(columnDefinition7);
            cachedImage1.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage1.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
            cachedImage1.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage1.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("logosemfundo.png"));
            grid1.Children.Add(cachedImage1);
            label1.SetValue(global::Xamarin.Forms.Label.TextProperty, "LORRALIA");
            label1.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
            label1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            label1.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("Medium"));
            label1.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
            label1.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, global::Xamarin.Forms.TextAlignment.Start);
            label1.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
            label1.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
            label1.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
            grid1.Children.Add(label1);
            cachedImage2.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage2.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage2.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
            cachedImage2.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage2.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("idiomas.png"));
            grid1.Children.Add(cachedImage2);
            picker1.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
            picker1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            picker1.SetValue(global::Xamarin.Forms.Picker.ItemsSourceProperty, null);
            picker1.SelectedIndexChanged += new System.EventHandler(this.OnModeChosen);
            grid1.Children.Add(picker1);
            cachedImage3.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage3.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage3.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 3);
            cachedImage3.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage3.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("phone.png"));
            tapGestureRecognizer1.Tapped += new System.EventHandler(this.TapPhone);
            cachedImage3.GestureRecognizers.Add(tapGestureRecognizer1);
            grid1.Children.Add(cachedImage3);
            cachedImage4.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage4.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage4.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 4);
            cachedImage4.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage4.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("FavoritosHome.png"));
            tapGestureRecognizer2.Tapped += new System.EventHandler(this.TapFavoritos);
            cachedImage4.GestureRecognizers.Add(tapGestureRecognizer2);
            grid1.Children.Add(cachedImage4);
            cachedImage5.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage5.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage5.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 5);
            cachedImage5.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage5.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("icon_my_route.png"));
            tapGestureRecognizer3.Tapped += new System.EventHandler(this.TapMinhaRota);
            cachedImage5.GestureRecognizers.Add(tapGestureRecognizer3);
            grid1.Children.Add(cachedImage5);
            stackLayout1.Children.Add(grid1);
            stackLayout8.Children.Add(stackLayout1);
            scrollView1.SetValue(global::Xamarin.Forms.ScrollView.OrientationProperty, global::Xamarin.Forms.ScrollOrientation.Vertical);
            scrollView1.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            grid4.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            grid4.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            rowDefinition2.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("225"));
            grid4.RowDefinitions.Add(rowDefinition2);
            rowDefinition3.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("*"));
            grid4.RowDefinitions.Add(rowDefinition3);
            contentView1.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            contentView1.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            contentView1.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
            contentView1.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 200.0);
            contentView1.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            bindingExtension1.Path = "ItemsSource";
            global::Xamarin.Forms.BindingBase bindingBase1 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension1).ProvideValue(null);
            carouselView1.SetBinding(global::Xamarin.Forms.ItemsView.ItemsSourceProperty, bindingBase1);
            bindingExtension2.Mode = global::Xamarin.Forms.BindingMode.TwoWay;
            bindingExtension2.Path = "Position";
            global::Xamarin.Forms.BindingBase bindingBase2 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension2).ProvideValue(null);
            carouselView1.SetBinding(global::Xamarin.Forms.CarouselView.PositionProperty, bindingBase2);
            ((global::Xamarin.Forms.Internals.IDataTemplate)dataTemplate1).LoadTemplate = () => {
                global::Xamarin.Forms.RowDefinition rowDefinition8 = new global::Xamarin.Forms.RowDefinition();
                global::Xamarin.Forms.RowDefinition rowDefinition9 = new global::Xamarin.Forms.RowDefinition();
                global::Xamarin.Forms.Xaml.BindingExtension bindingExtension5 = new global::Xamarin.Forms.Xaml.BindingExtension();
                global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer16 = new global::Xamarin.Forms.TapGestureRecognizer();
                global::Xamarin.Forms.Image image3 = new global::Xamarin.Forms.Image();
                global::Xamarin.Forms.Xaml.BindingExtension bindingExtension6 = new global::Xamarin.Forms.Xaml.BindingExtension();
                global::Xamarin.Forms.Label label3 = new global::Xamarin.Forms.Label();
                global::Xamarin.Forms.Xaml.BindingExtension bindingExtension7 = new global::Xamarin.Forms.Xaml.BindingExtension();
                global::Xamarin.Forms.Label label4 = new global::Xamarin.Forms.Label();
                global::Xamarin.Forms.StackLayout stackLayout10 = new global::Xamarin.Forms.StackLayout();
                global::Xamarin.Forms.TapGestureRecognizer tapGestureRecognizer17 = new global::Xamarin.Forms.TapGestureRecognizer();
                global::Xamarin.Forms.Xaml.BindingExtension bindingExtension8 = new global::Xamarin.Forms.Xaml.BindingExtension();
                global::Xamarin.Forms.Label label5 = new global::Xamarin.Forms.Label();
                global::Xamarin.Forms.StackLayout stackLayout11 = new global::Xamarin.Forms.StackLayout();
                global::Xamarin.Forms.Grid grid5 = new global::Xamarin.Forms.Grid();
                global::Xamarin.Forms.Internals.NameScope nameScope2 = new global::Xamarin.Forms.Internals.NameScope();
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(grid5, nameScope2);
                rowDefinition8.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("200"));
                grid5.RowDefinitions.Add(rowDefinition8);
                rowDefinition9.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("Auto"));
                grid5.RowDefinitions.Add(rowDefinition9);
                image3.SetValue(global::Xamarin.Forms.Grid.RowSpanProperty, 2);
                image3.SetValue(global::Xamarin.Forms.Image.AspectProperty, global::Xamarin.Forms.Aspect.AspectFill);
                bindingExtension5.Path = "Image";
                global::Xamarin.Forms.BindingBase bindingBase3 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension5).ProvideValue(null);
                image3.SetBinding(global::Xamarin.Forms.Image.SourceProperty, bindingBase3);
                tapGestureRecognizer16.Tapped += new System.EventHandler(this.TapCarousel);
                tapGestureRecognizer16.SetValue(global::Xamarin.Forms.TapGestureRecognizer.NumberOfTapsRequiredProperty, 1);
                image3.GestureRecognizers.Add(tapGestureRecognizer16);
                grid5.Children.Add(image3);
                stackLayout10.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                stackLayout10.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                stackLayout10.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                stackLayout10.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(20, -30, 0, 0));
                label3.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
                bindingExtension6.Path = "Titulo";
                global::Xamarin.Forms.BindingBase bindingBase4 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension6).ProvideValue(null);
                label3.SetBinding(global::Xamarin.Forms.Label.TextProperty, bindingBase4);
                label3.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("20"));
                label3.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
                label3.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                label3.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                stackLayout10.Children.Add(label3);
                label4.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
                bindingExtension7.Path = "SubTitulo";
                global::Xamarin.Forms.BindingBase bindingBase5 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension7).ProvideValue(null);
                label4.SetBinding(global::Xamarin.Forms.Label.TextProperty, bindingBase5);
                label4.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("20"));
                label4.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0, -10, 0, 0));
                label4.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                label4.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                label4.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                stackLayout10.Children.Add(label4);
                grid5.Children.Add(stackLayout10);
                stackLayout11.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
                stackLayout11.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0, 0.6392157077789307, 0.8941176533699036, 1));
                stackLayout11.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
                stackLayout11.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
                stackLayout11.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(20, 100, 0, 0));
                tapGestureRecognizer17.Tapped += new System.EventHandler(this.TapCarousel);
                stackLayout11.GestureRecognizers.Add(tapGestureRecognizer17);
                label5.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
                bindingExtension8.Path = "Butao";
                global::Xamarin.Forms.BindingBase bindingBase6 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension8).ProvideValue(null);
                label5.SetBinding(global::Xamarin.Forms.Label.TextProperty, bindingBase6);
                label5.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("12"));
                label5.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(10));
                label5.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
                label5.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                label5.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
                stackLayout11.Children.Add(label5);
                grid5.Children.Add(stackLayout11);
                return grid5;
            };
            carouselView1.SetValue(global::Xamarin.Forms.ItemsView.ItemTemplateProperty, dataTemplate1);
            stackLayout2.Children.Add(carouselView1);
            carouselIndicators1.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0, 5, 0, 0));
            carouselIndicators1.SetValue(CarouselIndicators.IndicatorHeightProperty, 8.0);
            carouselIndicators1.SetValue(CarouselIndicators.IndicatorWidthProperty, 8.0);
            carouselIndicators1.SetValue(CarouselIndicators.UnselectedIndicatorProperty, "dotsClean.png");
            carouselIndicators1.SetValue(CarouselIndicators.SelectedIndicatorProperty, "dotsSelect.png");
            bindingExtension3.Path = "Position";
            global::Xamarin.Forms.BindingBase bindingBase7 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension3).ProvideValue(null);
            carouselIndicators1.SetBinding(CarouselIndicators.PositionProperty, bindingBase7);
            bindingExtension4.Path = "ItemsSource";
            global::Xamarin.Forms.BindingBase bindingBase8 = ((global::Xamarin.Forms.Xaml.IMarkupExtension<global::Xamarin.Forms.BindingBase>)bindingExtension4).ProvideValue(null);
            carouselIndicators1.SetBinding(CarouselIndicators.ItemsSourceProperty, bindingBase8);
            stackLayout2.Children.Add(carouselIndicators1);
            contentView1.SetValue(global::Xamarin.Forms.ContentView.ContentProperty, stackLayout2);
            grid4.Children.Add(contentView1);
            stackLayout6.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
            stackLayout6.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
            stackLayout6.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(32, 15, 32, 0));
            grid3.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
            grid3.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            grid3.SetValue(global::Xamarin.Forms.Layout.IsClippedToBoundsProperty, true);
            rowDefinition4.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("80"));
            grid3.RowDefinitions.Add(rowDefinition4);
            cachedImage6.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.Fill);
            cachedImage6.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 80.0);
            cachedImage6.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage6.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage6.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("tourbutton.jpg"));
            grid3.Children.Add(cachedImage6);
            cachedImage7.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage7.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 80.0);
            cachedImage7.SetValue(global::Xamarin.Forms.Grid.RowProperty, 1);
            cachedImage7.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage7.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("pinteressehome.jpg"));
            tapGestureRecognizer4.Tapped += new System.EventHandler(this.TapGestureRecognizer_Tapped_2);
            cachedImage7.GestureRecognizers.Add(tapGestureRecognizer4);
            grid3.Children.Add(cachedImage7);
            cachedImage8.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage8.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 80.0);
            cachedImage8.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
            cachedImage8.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage8.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("guiadoscarrohome.jpg"));
            tapGestureRecognizer5.Tapped += new System.EventHandler(this.TapPercursos);
            cachedImage8.GestureRecognizers.Add(tapGestureRecognizer5);
            grid3.Children.Add(cachedImage8);
            cachedImage9.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage9.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 80.0);
            cachedImage9.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
            cachedImage9.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage9.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("guiadospehome.jpg"));
            tapGestureRecognizer6.Tapped += new System.EventHandler(this.TapRotas);
            cachedImage9.GestureRecognizers.Add(tapGestureRecognizer6);
            grid3.Children.Add(cachedImage9);
            stackLayout6.Children.Add(grid3);
            stackLayout5.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            stackLayout5.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);
            stackLayout5.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0, 20, 0, 0));
            stackLayout5.SetValue(global::Xamarin.Forms.Grid.RowProperty, 2);
            stackLayout5.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
            grid2.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            grid2.SetValue(global::Xamarin.Forms.Grid.ColumnSpacingProperty, 6.0);
            rowDefinition5.SetValue(global::Xamarin.Forms.RowDefinition.HeightProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("90"));
            grid2.RowDefinitions.Add(rowDefinition5);
            columnDefinition8.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("95"));
            grid2.ColumnDefinitions.Add(columnDefinition8);
            columnDefinition9.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("95"));
            grid2.ColumnDefinitions.Add(columnDefinition9);
            columnDefinition10.SetValue(global::Xamarin.Forms.ColumnDefinition.WidthProperty, new global::Xamarin.Forms.GridLengthTypeConverter().ConvertFromInvariantString("95"));
            grid2.ColumnDefinitions.Add(columnDefinition10);
            cachedImage10.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.Fill);
            cachedImage10.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage10.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 0);
            cachedImage10.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 90.0);
            cachedImage10.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 95.0);
            cachedImage10.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage10.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("restaurantes_home.jpg"));
            tapGestureRecognizer7.Tapped += new System.EventHandler(this.TapGestureRecognizer_Tapped_4);
            cachedImage10.GestureRecognizers.Add(tapGestureRecognizer7);
            grid2.Children.Add(cachedImage10);
            cachedImage11.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.Fill);
            cachedImage11.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage11.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 1);
            cachedImage11.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 90.0);
            cachedImage11.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 95.0);
            cachedImage11.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage11.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("atividadeshome.jpg"));
            tapGestureRecognizer8.Tapped += new System.EventHandler(this.TapGestureRecognizer_Tapped);
            cachedImage11.GestureRecognizers.Add(tapGestureRecognizer8);
            grid2.Children.Add(cachedImage11);
            cachedImage12.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.Fill);
            cachedImage12.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage12.SetValue(global::Xamarin.Forms.Grid.ColumnProperty, 2);
            cachedImage12.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 90.0);
            cachedImage12.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 95.0);
            cachedImage12.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage12.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("alojamentoshome.jpg"));
            tapGestureRecognizer9.Tapped += new System.EventHandler(this.TapGestureRecognizer_Tapped_1);
            cachedImage12.GestureRecognizers.Add(tapGestureRecognizer9);
            grid2.Children.Add(cachedImage12);
            stackLayout5.Children.Add(grid2);
            stackLayout6.Children.Add(stackLayout5);
            stackLayout9.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
            stackLayout9.SetValue(global::Xamarin.Forms.Grid.RowProperty, 3);
            stackLayout9.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            stackLayout9.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
            stackLayout9.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);
            cachedImage14.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage14.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
            cachedImage14.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 180.0);
            cachedImage14.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage14.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("clickbottomBlog.jpg"));
            tapGestureRecognizer10.Tapped += new System.EventHandler(this.TapGestureRecognizer_Tapped_clickblog);
            cachedImage14.GestureRecognizers.Add(tapGestureRecognizer10);
            stackLayout9.Children.Add(cachedImage14);
            stackLayout6.Children.Add(stackLayout9);
            stackLayout7.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Vertical);
            stackLayout7.SetValue(global::Xamarin.Forms.Grid.RowProperty, 4);
            stackLayout7.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            stackLayout7.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(0));
            stackLayout7.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);
            cachedImage19.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFit);
            cachedImage19.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 50.0);
            cachedImage19.SetValue(global::Xamarin.Forms.View.MarginProperty, new global::Xamarin.Forms.Thickness(-32, 0, -32, 0));
            cachedImage19.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.StartAndExpand);
            cachedImage19.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage19.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("barra_feder.jpg"));
            stackLayout7.Children.Add(cachedImage19);
            stackLayout6.Children.Add(stackLayout7);
            grid4.Children.Add(stackLayout6);
            scrollView1.Content = grid4;
            stackLayout8.Children.Add(scrollView1);
            stackLayout3.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.End);
            stackLayout3.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.FillAndExpand);
            stackLayout3.SetValue(global::Xamarin.Forms.StackLayout.SpacingProperty, 0.0);
            stackLayout3.SetValue(global::Xamarin.Forms.Layout.PaddingProperty, new global::Xamarin.Forms.Thickness(0));
            stackLayout3.SetValue(global::Xamarin.Forms.VisualElement.BackgroundColorProperty, new global::Xamarin.Forms.Color(0, 0.6392157077789307, 0.8941176533699036, 1));
            stackLayout3.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 70.0);
            stackLayout3.SetValue(global::Xamarin.Forms.StackLayout.OrientationProperty, global::Xamarin.Forms.StackOrientation.Horizontal);
            tapGestureRecognizer14.Tapped += new System.EventHandler(this.TapGestureRecognizer_Tapped_3);
            stackLayout3.GestureRecognizers.Add(tapGestureRecognizer14);
            cachedImage20.SetValue(FFImageLoading.Forms.CachedImage.AspectProperty, global::Xamarin.Forms.Aspect.AspectFill);
            cachedImage20.SetValue(global::Xamarin.Forms.VisualElement.HeightRequestProperty, 35.0);
            cachedImage20.SetValue(global::Xamarin.Forms.VisualElement.WidthRequestProperty, 35.0);
            cachedImage20.SetValue(global::Xamarin.Forms.Grid.RowProperty, 0);
            cachedImage20.SetValue(FFImageLoading.Forms.CachedImage.DownsampleToViewSizeProperty, true);
            cachedImage20.SetValue(FFImageLoading.Forms.CachedImage.SourceProperty, new FFImageLoading.Forms.ImageSourceConverter().ConvertFromInvariantString("ic_videos.png"));
            cachedImage20.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            cachedImage20.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
            tapGestureRecognizer15.Tapped += new System.EventHandler(this.TapGestureRecognizer_Tapped_3);
            cachedImage20.GestureRecognizers.Add(tapGestureRecognizer15);
            stackLayout3.Children.Add(cachedImage20);
            label2.SetValue(global::Xamarin.Forms.Label.TextProperty, "FAÇA DOWNLOAD DA VERSÃO PRO PARA VÍDEOS EXCLUSIVOS");
            label2.SetValue(global::Xamarin.Forms.Label.FontSizeProperty, new global::Xamarin.Forms.FontSizeConverter().ConvertFromInvariantString("Micro"));
            label2.SetValue(global::Xamarin.Forms.Label.FontAttributesProperty, new global::Xamarin.Forms.FontAttributesConverter().ConvertFromInvariantString("Bold"));
            label2.SetValue(global::Xamarin.Forms.Label.TextColorProperty, global::Xamarin.Forms.Color.White);
            label2.SetValue(global::Xamarin.Forms.Label.HorizontalTextAlignmentProperty, global::Xamarin.Forms.TextAlignment.Center);
            label2.SetValue(global::Xamarin.Forms.View.HorizontalOptionsProperty, global::Xamarin.Forms.LayoutOptions.CenterAndExpand);
            label2.SetValue(global::Xamarin.Forms.View.VerticalOptionsProperty, global::Xamarin.Forms.LayoutOptions.Center);
            stackLayout3.Children.Add(label2);
            stackLayout8.Children.Add(stackLayout3);
            mainPage1.Content = stackLayout8;
        }
        
        /// <summary>
        /// Loads the XAML at runtime. Named elements are then looked up again because loading
        /// replaces the content the fields would otherwise point to.
        /// </summary>
        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(HomePage));
            this.LanguagePicker = ((Xamarin.Forms.Picker)(this.FindByName("LanguagePicker")));
            this.ImageCarouselView = ((global::Xamarin.Forms.CarouselView)(this.FindByName("ImageCarouselView")));
        }
    }
}
