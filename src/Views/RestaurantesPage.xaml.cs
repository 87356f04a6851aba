/*
 * Shows restaurants in two steps. A region choice (btnGeres, btnMinho) sets filterRegiao and
 * reveals a panel of local buttons. Tapping one of those buttons fills the visible list with
 * matching restaurants taken from the view model's full set. AddFilterRegionsButtons rebuilds that
 * panel from AllItemsRestaurantes on appearing, again after the load task finishes, and on each
 * region choice. Tapping a list row pushes a detail page for that restaurant, and the other tap
 * handlers pop back or push other section pages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using ListView = Xamarin.Forms.ListView;
using NavigationPage = Xamarin.Forms.NavigationPage;
using Xamarin.Forms.Xaml;
using LorraLia.Models;
using LorraLia.ViewModels;
using System.Collections.ObjectModel;
using LorraLia.Helpers;


namespace LorraLia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RestaurantesPage : ContentPage
    {
        /// <summary>
        /// Created once in the constructor and used as the binding context, so every handler reads
        /// the same full list (AllItemsRestaurantes) and visible list (ItemsRestaurantes).
        /// </summary>
        RestaurantesViewModel restaurantesViewModel;

        /// <summary>
        /// Holds the restaurant last chosen by a tap and passed to the detail page.
        /// </summary>
        RestaurantesModel restaurantes;
        public ObservableCollection<string> Items { get; set; }
        public FontAttributes FontAttributes { get; set; }
        public string filterLocal = "TODOS";
        /// <summary>
        /// The region name that the button list and every list filter compare against each item's
        /// regiao. It is written only by the region handlers.
        /// </summary>
        public string filterRegiao = "";

        public RestaurantesPage()
        {
            InitializeComponent();

            On<iOS>().SetUseSafeArea(true);
            NavigationPage.SetHasBackButton(this, false);
            NavigationPage.SetHasNavigationBar(this, false);

            // Bindings in the XAML resolve against this view model instance.
            BindingContext = restaurantesViewModel = new RestaurantesViewModel();
        }


        private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {

            // A tap that carries no item is ignored.
            if (e.Item == null) return;

            restaurantes = e.Item as RestaurantesModel;

            // If the tapped item is not a RestaurantesModel, the first visible restaurant is
            // opened instead. If the visible list is empty, nothing is opened.
            if (restaurantes == null)
            {
                if (restaurantesViewModel.ItemsRestaurantes.Count > 0)
                {
                    restaurantes = restaurantesViewModel.ItemsRestaurantes[0];
                }
                else
                {
                    return;
                }
            }
            // The push is awaited before the row is deselected, so the highlight is cleared while
            // this page is covered.
            await Navigation.PushAsync(new RestaurantesDetailPage(new RestaurantesDetailViewModel(restaurantes)));


            //Deselect Item
            ((ListView)sender).SelectedItem = null;
        }

        async Task PontoInteresse_Tapped(System.Object sender, EventArgs e)
        {

            // Reads the selection from the sending ListView and falls back the same way as
            // Handle_ItemTapped.
            restaurantes = (sender as ListView).SelectedItem as RestaurantesModel;

            if (restaurantes == null)
            {
                if (restaurantesViewModel.ItemsRestaurantes.Count > 0)
                {
                    restaurantes = restaurantesViewModel.ItemsRestaurantes[0];
                }
                else
                {
                    return;
                }
            }

            await Navigation.PushAsync(new RestaurantesDetailPage(new RestaurantesDetailViewModel(restaurantes)));
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Rebuilds the local buttons once the load task completes, unless it faulted, so
            // locals that arrive after loading also get buttons.
            restaurantesViewModel.LoadItemsCommand.ContinueWith((f1) =>
            {
                AddFilterRegionsButtons(true);
            }, TaskContinuationOptions.NotOnFaulted | TaskContinuationOptions.ExecuteSynchronously);

            // Builds buttons right away from whatever AllItemsRestaurantes holds now. On a cached
            // list, this and the continuation can both run.
            AddFilterRegionsButtons(true);
            
        }

        public void AddFilterRegionsButtons(bool execute)
        {
            if (execute)
            {
                // Removing from the last index down avoids shifting the indexes that are still to
                // be removed.
                for (int i = stkRegionsDetails.Children.Count - 1; i >= 0; i--)
                {
                    stkRegionsDetails.Children.RemoveAt(i);
                }

                List<RestaurantesModel> cleanLocalList = restaurantesViewModel.AllItemsRestaurantes.Where(x => x.regiao == filterRegiao).GroupBy(mRegion => mRegion.local).Select(g => g.First()).ToList();
                int index = 0;
                foreach (var itemRegion in cleanLocalList)
                {

                    if (index == 0)
                    {
                        StackLayout stackTodos = new StackLayout()
                        {
                            Orientation = StackOrientation.Horizontal,
                            Spacing = 0,
                            Margin = 5
                        };

                        Label lblTodos = new Label
                        {
                            Text = "TODOS",
                            Margin = 5,
                            TextColor = Color.FromHex("00A3E4"),
                            Font = Font.SystemFontOfSize(18).WithAttributes(FontAttributes.Bold),
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            HorizontalOptions = LayoutOptions.Center

                        };

                        stackTodos.GestureRecognizers.Add(new TapGestureRecognizer
                        {
                            Command = new Command(() =>
                            {
                                MyListView.BeginRefresh();
                                scrollCategorias.IsVisible = true;
                                MyListView.IsVisible = true;
                                stkRegions.IsVisible = false;
                                filterLocal = lblTodos.Text.ToUpper();
                                // Shows every restaurant of the region, whatever its local.
                                restaurantesViewModel.ItemsRestaurantes.ReplaceRange(restaurantesViewModel.AllItemsRestaurantes.Where(filter => filter.regiao == filterRegiao));
                                MyListView.EndRefresh();
                            })
                        });
                        stackTodos.Children.Add(lblTodos);
                        stkRegionsDetails.Children.Add(stackTodos);
                        index++;
                    }

                    StackLayout stackRegions = new StackLayout()
                    {
                        Orientation = StackOrientation.Horizontal,
                        Spacing = 0,
                        Margin = 5
                    };

                    Label lblLocal = new Label
                    {
                        Text = itemRegion.local.ToUpper(),
                        Margin = 5,
                        TextColor = Color.FromHex("00A3E4"),
                        Font = Font.SystemFontOfSize(18).WithAttributes(FontAttributes.Bold),
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.Center
                    };

                    // Each lambda captures its own itemRegion, because foreach declares a fresh
                    // variable per iteration. Each button therefore filters by its own local.
                    lblLocal.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        Command = new Command(() =>
                        {
                            MyListView.BeginRefresh();
                            scrollCategorias.IsVisible = true;
                            MyListView.IsVisible = true;
                            stkRegions.IsVisible = false;
                            filterLocal = lblLocal.Text.ToUpper();
                            // The local is compared upper-cased on both sides, so differences in
                            // case still match. The region must match exactly.
                            restaurantesViewModel.ItemsRestaurantes.ReplaceRange(restaurantesViewModel.AllItemsRestaurantes.Where(filter => filter.local.ToUpper() == itemRegion.local.ToUpper() && filter.regiao == filterRegiao));
                            MyListView.EndRefresh();
                        })
                    });

                    stackRegions.Children.Add(lblLocal);
                    stkRegionsDetails.Children.Add(stackRegions);

                }
            }
        }


        void btnGeres(object sender, EventArgs e)
        {
            stkStep.IsVisible = false;
            stkRegions.IsVisible = true;
            // This text must equal the items' regiao values exactly, or no local buttons appear.
            filterRegiao = "Parque Nacional Peneda-Gerês";
            AddFilterRegionsButtons(true);
        }

        void btnMinho(object sender, EventArgs e)
        {
            stkStep.IsVisible = false;
            stkRegions.IsVisible = true;
            filterRegiao = "Alto Minho";
            AddFilterRegionsButtons(true);
        }

        async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            await Navigation.PopToRootAsync();
        }


        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            // Platforms other than iOS and Android open nothing.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Device.OpenUri(new System.Uri("https://apps.example/ios/pro-edition"));
                    break;

                case Device.Android:
                    Device.OpenUri(new System.Uri("https://apps.example/android/pro-edition"));
                    break;
            }
        }

        async void ToolbarItem_ClickedAsync(object sender, EventArgs e)
        {
            // Returns to the navigation root, like TapGestureRecognizer_Tapped_2.
            await Navigation.PopToRootAsync();
        }

        async void TapGestureRecognizer_Tapped_1(object sender, EventArgs e)
        {

            // Each of these handlers pushes a new page instance on every tap.
            await Navigation.PushAsync(new PontosInteressesPage());
        }

        async void TapGestureRecognizer_Tapped_5(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new PercursosPage());
        }

        async void TapGestureRecognizer_Tapped_6(object sender, EventArgs e)
        {

            await Navigation.PushAsync(new RotasPage());
        }
    }
}
