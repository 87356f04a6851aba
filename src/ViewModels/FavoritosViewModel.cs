/*
 * Loads the favourites list that a page binds to. The constructor builds a command that clears the
 * observable collection and then refills it from a new DataAccess each time it runs. An IsBusy
 * guard makes a run that starts while another is in progress return at once.
 */
using LorraLia.Data;
using LorraLia.Models;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LorraLia.ViewModels
{
    class FavoritosViewModel : BaseViewModel
    {
        public ObservableCollection<FavoritosLocal> ItemsFavoritos { get; set; }

        public Command LoadItemsCommand { get; set; }

        public FavoritosViewModel()
        {
            Title = "Favoritos";
            ItemsFavoritos = new ObservableCollection<FavoritosLocal>();

            LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());
        }

        async Task ExecuteLoadItemsCommand()
        {
            // A run already in progress makes this call return without touching the list, and the
            // finally block resets the flag even when loading throws.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // The list is cleared before the await, so a failed load leaves it empty or partly
                // filled instead of holding the old rows.
                ItemsFavoritos.Clear();

                var items = await new DataAccess().GetItemsFavoritosAsync();

                foreach (var item in items)
                {
                    ItemsFavoritos.Add(item);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
