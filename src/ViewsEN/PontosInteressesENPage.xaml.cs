/*
 * Drives a points-of-interest list through a three-step filter. A region button sets filterRegiao
 * and shows the region panel, and AddFilterRegionsButtons builds one tappable label per distinct
 * locality of that region plus an ALL entry. Tapping one of these hides the region panel, fills
 * the shown list from the view model's full set and calls AddFilterButtons, which builds one
 * framed button per category present in that list; each category button filters again within the
 * chosen locality or, for ALL, the whole region. The view model created in the constructor is the
 * binding context and holds both the full and the shown collections. Tapping a row pushes a detail
 * page, and the other handlers pop navigation or open an external address per platform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LorraLia.Models;
using LorraLia.Helpers;
using System.Collections.ObjectModel;
using LorraLia.ViewModelsEN;

namespace LorraLia.ViewsEN
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class PontosInteressesENPage : ContentPage
	{
        /// <summary>
        /// Shared by every handler: AllItemsPontosInteresse is read as the unfiltered source, and
        /// ItemsPontosInteresse is overwritten as the list on screen.
        /// </summary>
        PontosInteresseENViewModel pontosInteresseViewModel;

        /// <summary>
        /// The point last chosen for the detail page, overwritten on every tap.
        /// </summary>
        PontosInteresseModel pontosInteresse;
        public ObservableCollection<string> Items { get; set; }

        /// <summary>
        /// Sentinel checked by the category filter to mean every locality of the chosen region.
        /// </summary>
        public string filterLocal = "TODOS";
        /// <summary>
        /// Compared exactly and case-sensitively with each point's regiao; btnGeres or btnMinho set
        /// it before the locality labels are built.
        /// </summary>
        public string filterRegiao = "";

        public FontAttributes FontAttributes { get; set; }

        public PontosInteressesENPage ()
		{
			InitializeComponent();

			// Applies on iOS only and keeps the content inside the device's safe area.
			Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<Xamarin.Forms.PlatformConfiguration.iOS>(), true);

            // Set up the NavigationPage
            NavigationPage.SetHasBackButton(this, false);
            // With the bar and back button hidden, the in-page tap handlers below are the way
            // back.
            NavigationPage.SetHasNavigationBar(this, false);
            // Created once per page instance, so the lists and filters persist when the page
            // appears again.
            BindingContext = pontosInteresseViewModel = new PontosInteresseENViewModel();

   		}

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;

            // The tapped row comes with the event, whether or not the list has selected it yet.
            pontosInteresse = e.Item as PontosInteresseModel;
            // When the item is not a PontosInteresseModel, the first shown point is used instead,
            // and nothing happens if the list is empty.
            if (pontosInteresse == null)
            {
                if (pontosInteresseViewModel.ItemsPontosInteresse.Count > 0)
                    pontosInteresse = pontosInteresseViewModel.ItemsPontosInteresse[0];
                else
                    return;
            }
            // The detail view model is built from the chosen point itself.
            await Navigation.PushAsync(new PontoInteresseDetailENPage(new PontoInteresseDetailENViewModel(pontosInteresse)));

            (sender as ListView).SelectedItem = null;
        }

        /// <summary>
        /// Does the same push as Handle_ItemTapped but reads the ListView's current selection
        /// instead of the event's item, so sender must be a ListView.
        /// </summary>
        async Task PontoInteresse_Tapped(object sender, EventArgs e)
        {
            pontosInteresse = (sender as ListView).SelectedItem as PontosInteresseModel;
            if (pontosInteresse == null)
            {
                if (pontosInteresseViewModel.ItemsPontosInteresse.Count > 0)
                    pontosInteresse = pontosInteresseViewModel.ItemsPontosInteresse[0];
                else
                    return;
            }
            await Navigation.PushAsync(new PontoInteresseDetailENPage(new PontoInteresseDetailENViewModel(pontosInteresse)));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Rebuilds the locality labels after the view model's load task completes without a
            // fault; the continuation runs synchronously on the thread that completes the task.
            pontosInteresseViewModel.LoadItemsCommand.ContinueWith((f1) => {

                AddFilterRegionsButtons(true);

            }, TaskContinuationOptions.NotOnFaulted | TaskContinuationOptions.ExecuteSynchronously);

            // Also rebuilds at once from whatever data is already loaded, so the labels match the
            // current region when the page reappears.
            AddFilterRegionsButtons(true);
        }

        public void AddFilterRegionsButtons(bool execute)
        {
            // Passing false leaves the labels unchanged.
            if (execute == true)
            {

                // Cleared first so repeated calls, from OnAppearing and the region buttons, don't
                // stack duplicate labels.
                stkRegionsDetails.Children.Clear();

               // Keeps one point per distinct locality of the region, in order of first
               // appearance; points with locals X, Y, X give labels X and Y. The grouping is
               // case-sensitive.
               List<PontosInteresseModel> distictPontos = pontosInteresseViewModel.AllItemsPontosInteresse
                       .Where(x=>x.regiao==filterRegiao)
                        .GroupBy(mRegion => mRegion.local)
                        .Select(g => g.First())
                        .ToList();

                // Ensures the ALL entry is added once, just before the first locality; when the
                // region has no points, neither ALL nor any locality is shown.
                int counter1 = 0;

                foreach (PontosInteresseModel itemRegion in distictPontos)
                {
                    if (counter1 == 0)
                    {
                        StackLayout stkRegionItem = new StackLayout
                        {
                            Orientation = StackOrientation.Horizontal,
                            Spacing = 0,
                            Margin = 5
                        };

                        Label lblTodos = new Label()
                        {
                            Text = "ALL",
                            TextColor = Color.FromHex("00A3E4"),
                            Font = Font.SystemFontOfSize(18, FontAttributes.Bold),
                            Margin = 5,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            HorizontalOptions = LayoutOptions.Center,
                        };

                        // The ALL tap is attached to the surrounding stack, not to the label.
                        stkRegionItem.GestureRecognizers.Add(
                                      new TapGestureRecognizer()
                                      {
                                          Command = new Command(() =>
                                      {
                                          // The replacement is wrapped in BeginRefresh and
                                          // EndRefresh, so the list shows its refreshing state
                                          // while its contents change.
                                          MyListView.BeginRefresh();

                                          scrollCategorias.IsVisible = true;
                                          MyListView.IsVisible = true;
                                          // Swaps the region panel for the category bar and the
                                          // list.
                                          stkRegions.IsVisible = false;
                                          // Resets the locality to the sentinel, so later category
                                          // taps filter by region only.
                                          filterLocal = "TODOS";
                                          pontosInteresseViewModel.ItemsPontosInteresse.ReplaceRange(pontosInteresseViewModel.AllItemsPontosInteresse
                                                   .Where(filter => filter.regiao == filterRegiao));
                                          // Must follow the list replacement, because the category
                                          // buttons are derived from the shown points.
                                          AddFilterButtons();

                                          MyListView.EndRefresh();
                                      })
                                      });

                        stkRegionItem.Children.Add(lblTodos);
                        stkRegionsDetails.Children.Add(stkRegionItem);

                        counter1++;
                    }

                    StackLayout stkRegionItem2 = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Spacing = 0,
                        Margin = 5
                    };

                    Label lblLocal = new Label()
                    {
                        Text = itemRegion.local.ToUpper(),
                        TextColor = Color.FromHex("00A3E4"),
                        Font = Font.SystemFontOfSize(18, FontAttributes.Bold),
                        Margin = 5,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.Center,
                    };

                    lblLocal.GestureRecognizers.Add(
                                  new TapGestureRecognizer()
                                  {
                                      Command = new Command(() =>
                                  {
                                      MyListView.BeginRefresh();

                                      scrollCategorias.IsVisible = true;
                                      MyListView.IsVisible = true;
                                      stkRegions.IsVisible = false;
                                      // Stores the upper-cased locality for the category buttons
                                      // to match against.
                                      filterLocal = lblLocal.Text.ToUpper();
                                      // Compares localities case-insensitively; itemRegion is
                                      // captured per loop iteration, so each label filters by its
                                      // own locality.
                                      pontosInteresseViewModel.ItemsPontosInteresse.ReplaceRange(pontosInteresseViewModel.AllItemsPontosInteresse
                                               .Where(filter => filter.local.ToUpper() == itemRegion.local.ToUpper() && filter.regiao == filterRegiao));
                                      AddFilterButtons();

                                      MyListView.EndRefresh();
                                  })
                                  });

                    stkRegionItem2.Children.Add(lblLocal);
                    stkRegionsDetails.Children.Add(stkRegionItem2);
                }
            }
        }

        public void AddFilterButtons()
        {
            // Cleared on each call so the bar reflects only the current list.
            stkCategorias.Children.Clear();

            // Duplicate category names collapse to their first entry; the grouping is
            // case-sensitive, so names that differ only in case give separate buttons.
            List<PointsCategoriesModel> distictItems = pontosInteresseViewModel.ItemsCategories
                .GroupBy(cat => cat.categoryname)
                .Select(g => g.First())
                .ToList();


            // Read once before the loop, so the buttons reflect the list as the region or locality
            // tap left it, not the full set.
            var itemsPois = pontosInteresseViewModel.ItemsPontosInteresse;
            foreach (PointsCategoriesModel itemCat in distictItems)
            {
                // A category gets a button only if at least one shown point's categoria matches
                // its name after upper-casing both.
                var hasElement = false;
                foreach (PontosInteresseModel item in itemsPois)
                {
                    if (item.categoria.ToUpper() == itemCat.categoryname.ToUpper())
                    {
                        hasElement = true;
                    }
                }

                if (hasElement)
                {
                    StackLayout stkCategoriesItem = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Spacing = 0,
                        Margin = 5
                    };

                    Frame frmCat = new Frame
                    {
                        Content = new Label()
                        {
                            Text = itemCat.categoryname.ToUpper(),
                            TextColor = Color.FromHex("00A3E4"),
                            Margin = 5
                        },
                        BorderColor = Color.FromHex("00A3E4"),
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalOptions = LayoutOptions.Center,
                        CornerRadius = 10,
                        Margin = 0,
                        Padding = 5
                    };

                    frmCat.GestureRecognizers.Add(
                                  new TapGestureRecognizer()
                                  {
                                      Command = new Command(() =>
                                  {
                                      MyListView.BeginRefresh();
                                      // With the sentinel, results are the chosen category within
                                      // the region. Otherwise they match category and the stored
                                      // locality; with filterLocal "X" and category "y", points
                                      // whose local upper-cases to X and whose categoria
                                      // upper-cases to Y are shown.
                                      if (filterLocal == "TODOS")
                                      {
                                          pontosInteresseViewModel.ItemsPontosInteresse.ReplaceRange(pontosInteresseViewModel.AllItemsPontosInteresse
                                               .Where(filter => filter.categoria.ToUpper() == itemCat.categoryname.ToUpper() && filter.regiao == filterRegiao));
                                      }
                                      else
                                      {
                                          pontosInteresseViewModel.ItemsPontosInteresse.ReplaceRange(pontosInteresseViewModel.AllItemsPontosInteresse
                                                   .Where(filter => filter.categoria.ToUpper() == itemCat.categoryname.ToUpper() && filter.local.ToUpper() == filterLocal.ToUpper()));
                                      }
                                      MyListView.EndRefresh();
                                  })
                                  });

                    stkCategoriesItem.Children.Add(frmCat);
                    stkCategorias.Children.Add(stkCategoriesItem);
                }
            }

        }

        void TapGestureRecognizer_Tapped_3(object sender, EventArgs e)
        {
            // Opens a fixed address only for iOS or Android; on any other platform the tap has no
            // effect.
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    {
                        Device.OpenUri(new Uri("https://itunes.apple.com/us/app/points-guide-pro/id0000000000?ls=1&mt=8"));
                        break;
                    }
                case Device.Android:
                    {
                        Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=com.example.pointsguidepro"));
                        break;
                    }
            }
        }

        async void ToolbarItem_ClickedAsync(object sender, System.EventArgs e)
        {
            // Returns to the root of the navigation stack.
            await Navigation.PopToRootAsync();
        }

        private async void TapGestureRecognizer_Tapped_2(object sender, EventArgs e)
        {
            // Also returns to the root page, like the toolbar item.
            await Navigation.PopToRootAsync();
        }

        private async void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Goes back one page only.
            await Navigation.PopAsync();
        }

        void btnGeres(object sender, EventArgs e)
        {
            // First step of the filter: hides the step panel, shows the region panel and lists the
            // localities of this region.
            stkStep.IsVisible = false;
            stkRegions.IsVisible = true;
            filterRegiao = "Parque Nacional Peneda-Gerês";
            AddFilterRegionsButtons(true);
        }

        void btnMinho(object sender, EventArgs e)
        {
            stkStep.IsVisible = false;
            stkRegions.IsVisible = true;
            // Same as btnGeres for another region; the name must equal the points' regiao values
            // exactly, or no labels appear.
            filterRegiao = "Alto minho";
            AddFilterRegionsButtons(true);
        }

    }
}
