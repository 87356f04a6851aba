/*
 * Fills the home screen's activity, lodging and point-of-interest lists, fetching from the remote
 * data sources when the device reports a connection and reading from the local database otherwise.
 * LoadItemsCommand runs ExecuteLoadItemsCommand, which handles the three lists in turn with the
 * same steps: clear the collection, then either fetch the items, make each image address absolute
 * and save a local copy of every item, or read the saved copies and map them back to display
 * models. IsBusy blocks overlapping loads and IsHide is set to its opposite whenever IsBusy
 * changes. Connectivity is checked again before each list, so a single load can mix fetched and
 * stored data if the connection changes partway through.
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
	/// The load method clears and refills these collections and never assigns new ones, so bindings
	/// made to them at construction keep receiving the updates.
	/// </summary>
	public class HomeViewModel : BaseViewModel
	{

        public ObservableRangeCollection<ActivitiesModel> ItemsAtividades{ get; set; }
        public ObservableRangeCollection<AlojamentosModel> ItemsAlojamentos { get; set; }
        public ObservableRangeCollection<PontosInteresseModel> ItemsPontosInteresse { get; set; }

        /// <summary>
        /// Execute calls the async lambda without waiting for it, so the caller returns before
        /// loading finishes; a second execution while one is running is turned away by the IsBusy
        /// check.
        /// </summary>
        public Command LoadItemsCommand { get; set; }


        public HomeViewModel()
		{
            Title = "";
            SubTitle = "";
            ImgPath = "";
            HeightList = 1;

            // The collections are created here, before any load can run, because the load method
            // clears them without checking for null.
            ItemsAtividades = new ObservableRangeCollection<ActivitiesModel>();
            ItemsAlojamentos = new ObservableRangeCollection<AlojamentosModel>();
            ItemsPontosInteresse = new ObservableRangeCollection<PontosInteresseModel>();

            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());

        }


        /// <summary>
        /// The sections run strictly one after another: each awaits its fetch or read and all its
        /// saves before the next begins, so activities are complete before lodgings start.
        /// </summary>
        private async Task ExecuteLoadItemsCommand()
        {
            // A call made while a load is still running returns at once, so two loads never work
            // on the same collections at the same time.
            if (IsBusy)
                return;

            IsBusy = true;
            // IsHide is derived from IsBusy and must be set after it; during the load it is false.
            IsHide = !IsBusy;

            try
            {
                // Clearing before the source is chosen means a failed fetch or an empty local
                // store leaves the list empty rather than showing the previous load's items.
                ItemsAtividades.Clear();
                // One database handle serves every section, both for saving fetched items and for
                // reading them back when offline.
                DataAccess db = new DataAccess();
                if (CrossConnectivity.Current.IsConnected)
                {

                    var items = await ActivitiesData.GetItemsAsync(true);
                    for (int i = 0; i < items.ToList().Count; i++)
                    {
                        // An address that does not already contain the activities image prefix
                        // gets it prepended, e.g. "a.jpg" becomes the prefix followed by "a.jpg";
                        // an address that contains it is left alone, so reloading never doubles
                        // the prefix. Unlike the lodging and point sections, "../" is not stripped
                        // here.
                        if (!items.ToList()[i].file.Contains("https://www.mountain-trails.example/imagens/actividades/"))
                            items.ToList()[i].file = string.Format("https://www.mountain-trails.example/imagens/actividades/{0}", items.ToList()[i].file);
                        // The local record is filled from the fetched model after the address
                        // rewrite, so its file field takes the rewritten value.
                        ActivitiesModelLocal aDB = new ActivitiesModelLocal()
                        {
                            id = items.ToList()[i].id,
                            ativo = items.ToList()[i].ativo,
                            descricao = items.ToList()[i].descricao,
                            dificuldade = items.ToList()[i].dificuldade,
                            duracao = items.ToList()[i].duracao,
                            importante = items.ToList()[i].importante,
                            inclui = items.ToList()[i].inclui,
                            local = items.ToList()[i].local,
                            mapa_la_lat = items.ToList()[i].mapa_la_lat,
                            mapa_la_lon = items.ToList()[i].mapa_la_lon,
                            mapa_pe_lat = items.ToList()[i].mapa_pe_lat,
                            mapa_pe_lon = items.ToList()[i].mapa_pe_lon,
                            nao_inclui = items.ToList()[i].nao_inclui,
                            plataforma = items.ToList()[i].plataforma,
                            requisitos = items.ToList()[i].requisitos,
                            sugestao = items.ToList()[i].sugestao,
                            tipo = items.ToList()[i].tipo,
                            titulo = items.ToList()[i].titulo,
                            video = items.ToList()[i].video,
                            visualizacoes = items.ToList()[i].visualizacoes,
                            file = items.ToList()[i].file

                        };
                        // Each save is awaited before the next item is handled, so records are
                        // written one at a time in the order the source returned them.
                        await db.SaveItemAsync(aDB);
                    }
                    // The fetched models themselves are shown, not the records just saved.
                    ItemsAtividades.ReplaceRange(items);
                }
                else
                {
                    // Offline, the activities saved by an earlier connected load are read back;
                    // with none saved the list stays cleared.
                    var items = await db.GetItemsActivitiesAsync();
                    if(items.Count > 0)
                    {
                        var newItems = new List<ActivitiesModel>();
                        // Each stored record is mapped back to a display model field by field,
                        // carrying the file address exactly as it was saved.
                        foreach(ActivitiesModelLocal item in items)
                        {
                            ActivitiesModel aux = new ActivitiesModel()
                            {
                                id = item.id,                                
                                visualizacoes = item.visualizacoes,
                                video = item.video,
                                titulo = item.titulo,
                                tipo = item.tipo,
                                sugestao = item.sugestao,
                                requisitos = item.requisitos,                                
                                ativo = item.ativo,
                                descricao = item.descricao,
                                dificuldade = item.dificuldade,
                                duracao = item.duracao,
                                importante = item.importante,
                                inclui = item.inclui,
                                local = item.local,
                                mapa_la_lat = item.mapa_la_lat,
                                mapa_la_lon = item.mapa_la_lon,
                                mapa_pe_lat = item.mapa_pe_lat,
                                mapa_pe_lon= item.mapa_pe_lon,
                                nao_inclui = item.nao_inclui,
                                plataforma = item.plataforma,                                
                                file = item.file
                            };
                            newItems.Add(aux);
                        }
                            ItemsAtividades.ReplaceRange (newItems);
                    }
                }

                // Lodgings follow the same clear, fetch-or-read sequence as activities, with a
                // connectivity check of their own.
                ItemsAlojamentos.Clear();
                if (CrossConnectivity.Current.IsConnected)
                {
                    var items = await AlojamentosData.GetItemsAsync(true);
                    for (int i = 0; i < items.ToList().Count; i++)
                    {

                        // Lodging images use the site root rather than the activities folder, and
                        // every "../" is removed before prepending: "../imagens/x.jpg" becomes the
                        // root followed by "imagens/x.jpg". An address already containing the root
                        // anywhere is left unchanged.
                        if (!items.ToList()[i].file.Contains("https://www.mountain-trails.example/"))
                            items.ToList()[i].file = string.Format("https://www.mountain-trails.example/{0}", items.ToList()[i].file.Replace("../", ""));
                        AlojamentosModelLocal aDB = new AlojamentosModelLocal()
                        {
                            id = items.ToList()[i].id,
                            descricao = items.ToList()[i].descricao,
                            localidade = items.ToList()[i].localidade,
                            freguesia = items.ToList()[i].freguesia,
                            plataforma = items.ToList()[i].plataforma,
                            numeroquartos = items.ToList()[i].numeroquartos,
                            tipo = items.ToList()[i].tipo,
                            titulo = items.ToList()[i].titulo,
                            file = items.ToList()[i].file

                        };
                        await db.SaveItemAsync(aDB);
                    }
                    // The displayed list is the fetched models, carrying the rewritten addresses.
                    ItemsAlojamentos.ReplaceRange(items);
                }
                else
                {
                    // Without a connection, only lodgings saved by an earlier connected load can
                    // appear.
                    var items = await db.GetItemsAlojamentosAsync();
                    if (items.Count > 0)
                    {
                        var newItems = new List<AlojamentosModel>();
                        foreach (AlojamentosModelLocal item in items)
                        {
                            AlojamentosModel aux = new AlojamentosModel()
                            {
                                id = item.id,                                
                                titulo = item.titulo,
                                tipo = item.tipo,
                                numeroquartos = item.numeroquartos,
                                plataforma= item.plataforma,
                                descricao = item.descricao,
                                localidade = item.localidade,
                                freguesia = item.freguesia,
                                file = item.file
                            };
                            newItems.Add(aux);
                        }
                        ItemsAlojamentos.ReplaceRange(newItems);
                    }
                }

                // This section saves and restores fewer point fields than PontosInteresseViewModel
                // does: categoria, descricao2 and regiao are neither copied to the local record
                // nor read back here.
                ItemsPontosInteresse.Clear();
                if (CrossConnectivity.Current.IsConnected)
                {
                    var items = await PontosInteresseData.GetItemsAsync(true);
                    for (int i = 0; i < items.ToList().Count; i++)
                    {
                        // Points use the activities prefix but, like lodgings, have "../" stripped
                        // first, so "../p.jpg" becomes the prefix followed by "p.jpg".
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
                            file = items.ToList()[i].file
                        };
                        // Saved one at a time, as in the other sections, before the fetched list
                        // is shown.
                        await db.SaveItemAsync(aDB);
                    }
                    ItemsPontosInteresse.ReplaceRange(items);
                }
                else
                {
                    // Offline, stored points are read back and converted; with none stored the
                    // list stays cleared.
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
                                file = item.file
                            };
                            newItems.Add(aux);
                        }
                        ItemsPontosInteresse.ReplaceRange(newItems);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // The early return for a running load happens before the try, so it never reaches
                // this block and cannot clear the busy flag of the load in progress. Any exception
                // in the try is caught and discarded, and this block then runs, so sections
                // already filled keep their items while later ones stay cleared.
                IsBusy = false;
                IsHide = !IsBusy;
            }
        }
	}
}
