/*
 * Refills the route list through LoadItemsCommand using the same steps as the home screen's
 * sections, for a single collection. When connected it fetches the routes, makes each img address
 * absolute, saves a local copy of every route and shows the fetched models; offline it maps the
 * stored copies back into display models. IsBusy blocks a second load while one is running, and
 * IsHide is set to its opposite whenever IsBusy changes.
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

namespace LorraLia.ViewModels
{
	/// <summary>
	/// Loads the car routes, online when connected and from the local database otherwise.
	/// </summary>
	public class PercursosViewModel : BaseViewModel
	{
        /// <summary>
        /// The load method clears and refills this collection in place; it never assigns a new one.
        /// </summary>
        public ObservableRangeCollection<PercursosModel> ItemsPercursos { get; set; }
        public Command LoadItemsCommand { get; set; }


        public PercursosViewModel()
		{
            Title = "";
            SubTitle = "";
            ImgPath = "";
            HeightList = 1;

            ItemsPercursos = new ObservableRangeCollection<PercursosModel>();            

            // Execute starts the load without waiting for it to finish; overlapping executions are
            // turned away by the IsBusy check.
            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());
        }


        private async Task ExecuteLoadItemsCommand()
        {
            // Checked before the try block, so a rejected call skips the finally and leaves the
            // running load's busy state untouched.
            if (IsBusy)
                return;

            IsBusy = true;
            IsHide = !IsBusy;

            try
            {
                DataAccess db = new DataAccess();
                // Cleared before the source is chosen, so a failed fetch leaves no routes from the
                // previous load on screen.
                ItemsPercursos.Clear();

                if (CrossConnectivity.Current.IsConnected)
                {
                    var items = await PercursosData.GetItemsAsync(true);
                    for (int i = 0; i < items.ToList().Count; i++)
                    {
                        // Routes keep their image in img rather than file; an address lacking the
                        // activities prefix has every "../" removed and the prefix prepended, so
                        // "../r.jpg" becomes the prefix followed by "r.jpg".
                        if(!items.ToList()[i].img.Contains("https://www.mountain-trails.example/imagens/actividades/"))
                            items.ToList()[i].img = string.Format("https://www.mountain-trails.example/imagens/actividades/{0}",items.ToList()[i].img.Replace("../", ""));
                        // The stored copy includes every field that the offline mapping below
                        // reads back, so a route saved here can be shown in full without a
                        // connection.
                        PercursosModelLocal aDB = new PercursosModelLocal()
                        {
                            id = items.ToList()[i].id,
                            ativo = items.ToList()[i].ativo,
                            descricao = items.ToList()[i].descricao,
                            titulo = items.ToList()[i].titulo,
                            link_mapas = items.ToList()[i].link_mapas,
                            url = items.ToList()[i].url,
                            img = items.ToList()[i].img,
                            local = items.ToList()[i].local,
                            a = items.ToList()[i].a,
                            b = items.ToList()[i].b,
                            c = items.ToList()[i].c,
                            d = items.ToList()[i].d,
                            e = items.ToList()[i].e,
                            f = items.ToList()[i].f,
                            g = items.ToList()[i].g,
                            h = items.ToList()[i].h
                        };
                        // Each save is awaited before the next route is handled, keeping writes in
                        // source order.
                        await db.SaveItemAsync(aDB);
                    }
                    ItemsPercursos.ReplaceRange(items);
                }
                else
                {
                    // Reads the routes saved by an earlier connected load.
                    var items = await db.GetItemsPercursosAsync();
                    // Without stored routes the list stays empty.
                    if (items.Count > 0)
                    {
                        var newItems = new List<PercursosModel>();
                        foreach (PercursosModelLocal item in items)
                        {
                            PercursosModel aux = new PercursosModel()
                            {
                                id = item.id,
                                url = item.url,
                                titulo = item.titulo,
                                ativo = item.ativo,
                                descricao = item.descricao,
                                link_mapas= item.link_mapas,
                                img = item.img,
                                local = item.local,
                                a = item.a,
                                b = item.b,
                                c = item.c,
                                d = item.d,
                                e = item.e,
                                f = item.f,
                                g = item.g,
                                h = item.h
                            };
                            newItems.Add(aux);
                        }
                        // The converted list replaces the cleared contents in a single call after
                        // the loop.
                        ItemsPercursos.ReplaceRange(newItems);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs after success or after an exception, which the empty catch discards, so the
                // busy flag is cleared either way.
                IsBusy = false;
                IsHide = !IsBusy;
            }
        }


    }
}
