/*
 * Loads the accommodation list for binding through LoadItemsCommand. With a connection it fetches
 * items from AlojamentosData, strips "../" from each image path and prefixes the same image base
 * address used for activities, saves a local copy of each item through DataAccess and shows the
 * fetched items. Offline it rebuilds the list from those saved copies. IsBusy stops overlapping
 * loads, and IsHide tracks its inverse.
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

namespace LorraLia.ViewModels
{
    public class AlojamentosViewModel : BaseViewModel
    {
        public ObservableRangeCollection<AlojamentosModel> ItemsAlojamentos { get; set; }
        public Command LoadItemsCommand { get; set; }

        public AlojamentosViewModel()
        {
            Title = "";
            SubTitle = "";
            ImgPath = "";
            HeightList = 1;

            ItemsAlojamentos = new ObservableRangeCollection<AlojamentosModel>();

            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());
        }

        async Task ExecuteLoadItemsCommand()
        {
            // If a load is already in progress, the call returns at once instead of clearing and
            // filling ItemsAlojamentos a second time.
            if (IsBusy)
                return;

            IsBusy = true;
            IsHide = !IsBusy;

            try
            {
                DataAccess db = new DataAccess();

                // Clearing happens before either branch, so a failed load or an empty local store
                // leaves nothing shown.
                ItemsAlojamentos.Clear();

                if (CrossConnectivity.Current.IsConnected)
                {

                    var items = await AlojamentosData.GetItemsAsync(true);

                    for (int i = 0; i < items.ToList().Count; i++)
                    {
                        // Every "../" is removed before the prefix is added. For example,
                        // "../img/casa.jpg" becomes the base address followed by "img/casa.jpg". A
                        // path that already holds the base address is not touched.
                        if (!items.ToList()[i].file.Contains("https://www.mountain-tours.example/imagens/actividades/"))
                            items.ToList()[i].file = string.Format("https://www.mountain-tours.example/imagens/actividades/{0}", items.ToList()[i].file.Replace("../", ""));
                    }

                    foreach (var p in items)
                    {
                        // The local copy keeps the already rewritten file value, so offline
                        // display uses the full address.
                        AlojamentosModelLocal alojamentos = new AlojamentosModelLocal() { id = p.id, descricao = p.descricao, localidade = p.localidade, plataforma = p.plataforma, numeroquartos = p.numeroquartos, freguesia = p.freguesia, tipo = p.tipo, titulo = p.titulo, file = p.file, latitude = p.latitude, altitude = p.altitude };

                        await db.SaveItemAsync(alojamentos);
                    }

                    // The fetched objects themselves are shown; the saved copies are only read
                    // back when offline.
                    ItemsAlojamentos.ReplaceRange(items);
                }
                else
                {

                    // This shows only rows saved by an earlier connected load. A zero count leaves
                    // the cleared list empty.
                    var items = await db.GetItemsAlojamentosAsync();
                    if (items.Count > 0)
                    {
                        List<AlojamentosModel> lst = new List<AlojamentosModel>();
                        foreach (var p in items)
                        {
                            // Stored rows are converted back into AlojamentosModel with the same
                            // set of fields that was saved.
                            AlojamentosModel alojamentos = new AlojamentosModel() { id = p.id, titulo = p.titulo, tipo = p.tipo, numeroquartos = p.numeroquartos, plataforma = p.plataforma, descricao = p.descricao, localidade = p.localidade, freguesia = p.freguesia, file = p.file, latitude = p.latitude, altitude = p.altitude };

                            lst.Add(alojamentos);
                        }

                        ItemsAlojamentos.ReplaceRange(lst);
                    }

                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // This always runs, so the busy flag is reset even when an exception was
                // swallowed.
                IsBusy = false;
                IsHide = !IsBusy;
            }
        }
    }
}
