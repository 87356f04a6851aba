using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using LorraLia.Models;
using LorraLia.ViewModels;

namespace LorraLia.Views
{
    /// <summary>
    /// Points of interest, chosen in steps: a region, then one of its localities (or all of
    /// them), then optionally a category.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PontosInteressesPage : ContentPage
    {
        PontosInteresseViewModel pontosInteresseViewModel;

        public string filterLocal = "TODOS";
        /// <summary>
        /// Set by btnGeres or btnMinho and compared with ==, so it must equal the stored regiao
        /// exactly, case included. While it is empty, only points whose regiao is empty pass.
        /// </summary>
        public string filterRegiao = "";

        public PontosInteressesPage()
        {
            InitializeComponent();
            BindingContext = pontosInteresseViewModel = new PontosInteresseViewModel();
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            await Navigation.PushAsync(new PontoInteresseDetailPage(new PontoInteresseDetailViewModel((PontosInteresseModel)e.Item)));
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The locality buttons are built again once the points have loaded.
            pontosInteresseViewModel.LoadItemsCommand.ContinueWith((f1) =>
            {
                AddFilterRegionsButtons(true);
            }, TaskContinuationOptions.NotOnFaulted | TaskContinuationOptions.ExecuteSynchronously);

            // This builds the buttons at once from whatever is already loaded, and the
            // continuation above repeats the build after loading ends; a faulted load skips that
            // repeat. Each appearance registers another continuation, which runs immediately when
            // the load has already finished.
            AddFilterRegionsButtons(true);
        }

        public void AddFilterRegionsButtons(bool execute)
        {
            if (execute)
            {
                stkRegionsDetails.Children.Clear();

                // Only the first point of each locality group is kept, and only its local supplies
                // a button name.
                List<PontosInteresseModel> distictPontos = pontosInteresseViewModel.AllItemsPontosInteresse
                    .Where(x => x.regiao == filterRegiao)
                    .GroupBy(mRegion => mRegion.local)
                    .Select(g => g.First())
                    .ToList();

                int counter1 = 0;

                foreach (PontosInteresseModel itemRegion in distictPontos)
                {
                    // "TODOS" comes first and lists every point of the region.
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
                            Text = "TODOS",
                            TextColor = Color.FromHex("00A3E4"),
                            Font = Font.SystemFontOfSize(18, FontAttributes.Bold),
                            Margin = 5,
                            VerticalOptions = LayoutOptions.CenterAndExpand,
                            HorizontalOptions = LayoutOptions.Center,
                        };

                        // Here the tap is attached to the row layout, while the locality rows
                        // attach it to their label.
                        stkRegionItem.GestureRecognizers.Add(new TapGestureRecognizer()
                        {
                            Command = new Command(() =>
                            {
                                MyListView.BeginRefresh();
                                scrollCategorias.IsVisible = true;
                                MyListView.IsVisible = true;
                                stkRegions.IsVisible = false;
                                filterLocal = lblTodos.Text.ToUpper();
                                // AddFilterButtons must follow this replacement, since it offers
                                // only the categories present in ItemsPontosInteresse as it
                                // stands.
                                pontosInteresseViewModel.ItemsPontosInteresse.ReplaceRange(pontosInteresseViewModel.AllItemsPontosInteresse
                                    .Where(filter => filter.regiao == filterRegiao));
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

                    lblLocal.GestureRecognizers.Add(new TapGestureRecognizer()
                    {
                        Command = new Command(() =>
                        {
                            MyListView.BeginRefresh();
                            scrollCategorias.IsVisible = true;
                            MyListView.IsVisible = true;
                            stkRegions.IsVisible = false;
                            // The upper-cased name is stored, and the category filter compares it
                            // with ToUpper on both sides.
                            filterLocal = lblLocal.Text.ToUpper();
                            // Localities are compared here case-insensitively, unlike the
                            // case-sensitive grouping that made the buttons. A tap on either of
                            // two case variants therefore shows the points of both.
                            pontosInteresseViewModel.ItemsPontosInteresse.ReplaceRange(pontosInteresseViewModel.AllItemsPontosInteresse
                                .Where(filter => filter.local.ToUpper() == itemRegion.local.ToUpper() && filter.regiao == filterRegiao));
                            // Only the categories of this locality's points are offered.
                            AddFilterButtons();
                            MyListView.EndRefresh();
                        })
                    });

                    stkRegionItem2.Children.Add(lblLocal);
                    stkRegionsDetails.Children.Add(stkRegionItem2);
                }
            }
        }

        /// <summary>
        /// Rebuilds stkCategorias with one framed button per distinct categoryname in
        /// ItemsCategories, grouped case-sensitively. A category is skipped when no point in the
        /// current ItemsPontosInteresse has it, compared case-insensitively. Because it reads that
        /// list as it is, it must run after the locality filter.
        /// </summary>
        public void AddFilterButtons()
        {
            stkCategorias.Children.Clear();

            List<PointsCategoriesModel> distictItems = pontosInteresseViewModel.ItemsCategories
                .GroupBy(cat => cat.categoryname)
                .Select(g => g.First())
                .ToList();

            var itemsPois = pontosInteresseViewModel.ItemsPontosInteresse;
            foreach (PointsCategoriesModel itemCat in distictItems)
            {
                // For example, if the shown points all have categoria "Museu", the category
                // "MUSEU" stays and "Praia" is left out.
                if (!itemsPois.Any(item => item.categoria.ToUpper() == itemCat.categoryname.ToUpper()))
                    continue;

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

                frmCat.GestureRecognizers.Add(new TapGestureRecognizer()
                {
                    Command = new Command(() =>
                    {
                        MyListView.BeginRefresh();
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

        /// <summary>
        /// Both region buttons hide the first step, show the locality panel and rebuild it for the
        /// region string they set.
        /// </summary>
        void btnGeres(object sender, System.EventArgs e)
        {
            stkStep.IsVisible = false;
            stkRegions.IsVisible = true;
            filterRegiao = "Parque Nacional Peneda-Gerês";
            AddFilterRegionsButtons(true);
        }

        void btnMinho(object sender, System.EventArgs e)
        {
            stkStep.IsVisible = false;
            stkRegions.IsVisible = true;
            // This literal must match the stored regiao spelling exactly, lower-case "minho"
            // included.
            filterRegiao = "Alto minho";
            AddFilterRegionsButtons(true);
        }
    }
}
