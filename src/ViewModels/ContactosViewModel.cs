/*
 * Fills ItemsContactos when LoadItemsCommand runs. Online, contacts from ContactosData replace
 * every stored row and are shown; offline, stored rows are mapped back to ContactosModel and
 * shown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Data;
using LorraLia.Helpers;
using LorraLia.Models;
using Plugin.Connectivity;
using Xamarin.Forms;

namespace LorraLia.ViewModels
{
    /// <summary>
    /// Loads the contacts, from the online service when connected and from the local database
    /// otherwise.
    /// </summary>
    public class ContactosViewModel : BaseViewModel
    {
        public ObservableRangeCollection<ContactosModel> ItemsContactos { get; set; }
        public Command LoadItemsCommand { get; set; }

        public ContactosViewModel()
        {
            ItemsContactos = new ObservableRangeCollection<ContactosModel>();

            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());
        }

        async Task ExecuteLoadItemsCommand()
        {
            // IsBusy stops a second load from starting while one is running.
            if (IsBusy)
                return;

            IsBusy = true;
            // IsHide is kept as the inverse of IsBusy, here and in finally.
            IsHide = !IsBusy;

            try
            {
                var db = new DataAccess();

                if (CrossConnectivity.Current.IsConnected)
                {
                    var items = (await ContactosData.GetItemsAsync(true)).ToList();

                    // The stored contacts are replaced as a whole, so a reload keeps one row each.
                    foreach (var stored in await db.GetItemsContactosAsync())
                        await db.DeleteItemAsync(stored);
                    // Only the four columns the local type has are copied.
                    await db.PopulateItemsAsync(items.Select(p => new ContactosModelLocal { id = p.id, numero = p.numero, tipo = p.tipo, img = p.img }).ToList());

                    ItemsContactos.ReplaceRange(items);
                }
                else
                {
                    var items = await db.GetItemsContactosAsync();
                    // Mapping back to ContactosModel keeps one item type in the list on both
                    // paths.
                    ItemsContactos.ReplaceRange(items.Select(p => new ContactosModel { id = p.id, numero = p.numero, tipo = p.tipo, img = p.img }));
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                IsBusy = false;
                IsHide = !IsBusy;
            }
        }
    }
}
