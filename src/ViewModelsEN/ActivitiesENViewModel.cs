/*
 * Loads the activity list for the English-language pages through LoadItemsCommand. With a
 * connection it fetches from ActivitiesData, turns each image name into a full image address,
 * writes a local copy of each item through DataAccess and shows the fetched items. Offline it
 * reads the stored copies and converts them for display. IsBusy keeps loads from overlapping, and
 * IsHide follows as its inverse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Models;
using Xamarin.Forms;
using LorraLia.Data;
using LorraLia.Helpers;
using Plugin.Connectivity;

namespace LorraLia.ViewModelsEN
{
    public class ActivitiesENViewModel : BaseENViewModel
    {
        public ObservableRangeCollection<ActivitiesModel> ItemsAtividades { get; set; }
        public Command LoadItemsCommand { get; set; }

        public ActivitiesENViewModel()
        {
            Title = "";
            SubTitle = "";
            ImgPath = "";
            HeightList = 1;

            ItemsAtividades = new ObservableRangeCollection<ActivitiesModel>();

            // The async lambda starts the load and returns, so whatever triggers the command does
            // not wait for the data to arrive.
            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());
        }

        async Task ExecuteLoadItemsCommand()
        {
            // A trigger that arrives during a running load is ignored, which stops two loads from
            // clearing and filling ItemsAtividades at once.
            if (IsBusy)
                return;

            IsBusy = true;
            // IsHide is set immediately after IsBusy in both places, so the two flags always
            // disagree.
            IsHide = !IsBusy;

            try
            {
                // The clear comes before the connection check, so an exception or an empty offline
                // store leaves the list empty.
                ItemsAtividades.Clear();

                var db = new DataAccess();

                if (CrossConnectivity.Current.IsConnected)
                {
                    var items = await ActivitiesData.GetItemsAsync(true);

                    for (int i = 0; i < items.ToList().Count; i++)
                    {
                        // The base address is added only when it is missing. For example,
                        // "walk.png" becomes the base address followed by "walk.png", and an
                        // already full address stays unchanged.
                        if (!items.ToList()[i].file.Contains("https://www.mountain-tours.example/imagens/actividades/"))
                            items.ToList()[i].file = string.Format("https://www.mountain-tours.example/imagens/actividades/{0}", items.ToList()[i].file);
                    }


                    foreach (var p in items)
                    {

                        // Every field is carried over, including the rewritten file, so the
                        // offline branch can rebuild the same item.
                        ActivitiesModelLocal atividade = new ActivitiesModelLocal() { id = p.id, ativo = p.ativo, descricao = p.descricao, dificuldade = p.dificuldade, duracao = p.duracao, importante = p.importante, inclui = p.inclui, local = p.local, mapa_la_lat = p.mapa_la_lat, mapa_la_lon = p.mapa_la_lon, mapa_pe_lat = p.mapa_pe_lat, mapa_pe_lon = p.mapa_pe_lon, nao_inclui = p.nao_inclui, plataforma = p.plataforma, requisitos = p.requisitos, sugestao = p.sugestao, tipo = p.tipo, titulo = p.titulo, video = p.video, visualizacoes = p.visualizacoes, file = p.file };

                        // Each save is awaited in turn, so all copies are stored before the list
                        // is replaced.
                        await db.SaveItemAsync(atividade);

                    }

                    // The view receives the fetched objects, not the stored copies.
                    ItemsAtividades.ReplaceRange(items);

                }
                else
                {

                    // These are the rows that a previous connected load saved. When there are
                    // none, the cleared list is left empty.
                    var items = await db.GetItemsActivitiesAsync();
                    if (items.Count > 0)
                    {
                        List<ActivitiesModel> lst = new List<ActivitiesModel>();
                        foreach (var p in items)
                        {
                            // Each stored row is mapped field by field back into the display
                            // model.
                            ActivitiesModel atividade = new ActivitiesModel() { id = p.id, visualizacoes = p.visualizacoes, video = p.video, titulo = p.titulo, tipo = p.tipo, sugestao = p.sugestao, requisitos = p.requisitos, ativo = p.ativo, descricao = p.descricao, dificuldade = p.dificuldade, duracao = p.duracao, importante = p.importante, inclui = p.inclui, local = p.local, mapa_la_lat = p.mapa_la_lat, mapa_la_lon = p.mapa_la_lon, mapa_pe_lat = p.mapa_pe_lat, mapa_pe_lon = p.mapa_pe_lon, nao_inclui = p.nao_inclui, plataforma = p.plataforma, file = p.file };
                            lst.Add(atividade);
                        }

                        ItemsAtividades.ReplaceRange(lst);
                    }

                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // The busy flag is released after success or a swallowed exception alike, so later
                // loads can run.
                IsBusy = false;
                IsHide = !IsBusy;
            }
        }
    }
}
