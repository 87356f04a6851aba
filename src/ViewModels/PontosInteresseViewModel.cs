/*
 * Loads the points of interest and builds a category list from them. The constructor starts the
 * load at once and keeps the running task in LoadItemsCommand. Whether it fetches and saves online
 * or reads the local database offline, the load fills ItemsPontosInteresse and
 * AllItemsPontosInteresse with the same items and adds one category entry per point, holding that
 * point's id and categoria. Unlike the home screen's point loading, it also saves and restores
 * categoria, descricao2 and regiao.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using LorraLia;
using LorraLia.Models;
using LorraLia.Data;
using Xamarin.Forms;
using Plugin.Connectivity;
using System.Linq;
using LorraLia.Helpers;
using System.Collections.ObjectModel;

namespace LorraLia.ViewModels
{
	public class PontosInteresseViewModel : BaseViewModel
	{

        public ObservableRangeCollection<PontosInteresseModel> ItemsPontosInteresse { get; set; }
        /// <summary>
        /// Filled with exactly the same items as ItemsPontosInteresse on each load; nothing in this
        /// class changes either list afterwards.
        /// </summary>
        public ObservableRangeCollection<PontosInteresseModel> AllItemsPontosInteresse { get; set; }

        /// <summary>
        /// A public field rather than a property, with one entry per point, so a category shared by
        /// several points appears once for each of them.
        /// </summary>
        public ObservableCollection<PointsCategoriesModel> ItemsCategories;

        /// <summary>
        /// Holds the task of the load the constructor starts; awaiting it waits for that load to
        /// finish, and reading it never starts another.
        /// </summary>
        public Task LoadItemsCommand { get; set; }


        public PontosInteresseViewModel()
		{
            Title = "";            
            SubTitle = "";
            ImgPath = "";
            HeightList = 1;            

            // All three collections must exist before the load starts below, because the load
            // clears them before it reaches its first await.
            ItemsPontosInteresse = new ObservableRangeCollection<PontosInteresseModel>();
            AllItemsPontosInteresse = new ObservableRangeCollection<PontosInteresseModel>();

            ItemsCategories = new ObservableCollection<PointsCategoriesModel>();

            // Calling the method starts the load right away; it runs on the constructor's thread
            // until its first await, so IsBusy is already true when the constructor returns.
            LoadItemsCommand = ExecuteLoadItemsCommand();            
        }
            


        /// <summary>
        /// Has the same busy guard and the same steps as the other view models' loads, with the
        /// category entries built alongside the points.
        /// </summary>
        private async Task ExecuteLoadItemsCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            IsHide = !IsBusy;

            try
            {
                DataAccess db = new DataAccess();
                ItemsPontosInteresse.Clear();
                AllItemsPontosInteresse.Clear();
                // Cleared with the point lists so categories from a previous load are not carried
                // over.
                ItemsCategories.Clear();

                if (CrossConnectivity.Current.IsConnected)
                {
                    var items = await PontosInteresseData.GetItemsAsync(true);
                    for (int i = 0; i < items.ToList().Count; i++)
                    {
                        // An address lacking the activities prefix has every "../" removed and the
                        // prefix prepended, e.g. "../p.jpg" becomes the prefix followed by
                        // "p.jpg".
                        if (!items.ToList()[i].file.Contains("https://www.mountain-trails.example/imagens/actividades/"))
                            items.ToList()[i].file = string.Format("https://www.mountain-trails.example/imagens/actividades/{0}", items.ToList()[i].file.Replace("../", ""));
                        PontosInteresseModelLocal aDB = new PontosInteresseModelLocal()
                        {
                            id = items.ToList()[i].id,
                            altitude = items.ToList()[i].altitude,
                            ativo = items.ToList()[i].ativo,
                            descricao = items.ToList()[i].descricao,
                            latitude = items.ToList()[i].latitude,
                            local = items.ToList()[i].local,
                            tipo = items.ToList()[i].tipo,
                            titulo = items.ToList()[i].titulo,
                            url = items.ToList()[i].url,
                            video = items.ToList()[i].video,
                            file = items.ToList()[i].file,
                            categoria = items.ToList()[i].categoria,
                            descricao2 = items.ToList()[i].descricao2,
                            regiao = items.ToList()[i].regiao
                        };
                        // The category entry is added before the record is saved, so if a save
                        // throws, the category list already holds an entry for the point whose
                        // save failed.
                        var category = new PointsCategoriesModel();
                        category.categoryname = aDB.categoria;
                        category.id = aDB.id;
                        ItemsCategories.Add(category);
                        await db.SaveItemAsync(aDB);
                    }
                    // Both lists receive the fetched models rather than the saved records.
                    ItemsPontosInteresse.ReplaceRange(items);
                    AllItemsPontosInteresse.ReplaceRange(items);
                }
                else
                {
                    // Reads the points saved by an earlier connected load; with none saved, the
                    // lists and categories stay empty.
                    var items = await db.GetItemsPontosInteresseAsync();
                    if (items.Count > 0)
                    {
                        var newItems = new List<PontosInteresseModel>();
                        foreach (PontosInteresseModelLocal item in items)
                        {
                            PontosInteresseModel aux = new PontosInteresseModel()
                            {
                                id = item.id,
                                video = item.video,
                                url = item.url,
                                titulo = item.titulo,
                                tipo = item.tipo,
                                local = item.local,
                                latitude = item.latitude,
                                altitude = item.altitude,
                                ativo = item.ativo,
                                descricao = item.descricao,
                                file = item.file,
                                categoria = item.categoria,
                                descricao2 = item.descricao2,
                                regiao = item.regiao
                            };
                            // Built from the converted model, so offline categories come from the
                            // categoria value that was saved online.
                            var category = new PointsCategoriesModel();
                            category.categoryname = aux.categoria;
                            category.id = aux.id;
                            ItemsCategories.Add(category);
                            newItems.Add(aux);
                        }
                        ItemsPontosInteresse.ReplaceRange(newItems);
                        AllItemsPontosInteresse.ReplaceRange(newItems);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Also reached after a caught exception, so the busy flag is cleared even if the
                // load stops partway through.
                IsBusy = false;
                IsHide = !IsBusy;
            }
        }


    }
}
