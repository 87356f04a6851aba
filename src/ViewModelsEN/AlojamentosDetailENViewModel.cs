/*
 * Backs the English accommodation detail page and adds, removes or looks up the shown item as a
 * favourite. All three operations create a DataAccess and identify the favourite by the item's id
 * together with the type "alojamento".
 */
using System;
using System.Threading.Tasks;
using LorraLia.Models;
using LorraLia.Data;
using LorraLia.Services;

namespace LorraLia.ViewModelsEN
{
    public class AlojamentosDetailENViewModel : BaseENViewModel
    {
        public AlojamentosModel Item { get; set; }
        /// <summary>
        /// The item is optional here, but SaveFav, DeleteFav and GetFavById all read Item.id, so
        /// Item must be set before any of them is called.
        /// </summary>
        public AlojamentosDetailENViewModel(AlojamentosModel item = null)
        {
            Item = item;
        }

        public async Task SaveFav()
        {
            DataAccess db = new DataAccess();

            // The type string must match the one passed in GetFavById, or a saved favourite will
            // not be found.
            FavoritosLocal fav = new FavoritosLocal() { id = Item.id, file = Item.file, tipo = "alojamento", title = Item.titulo };

            await db.SaveFavItemAsync(fav);
        }

        public async Task DeleteFav()
        {
            DataAccess db = new DataAccess();

            FavoritosLocal fav = new FavoritosLocal() { id = Item.id, file = Item.file, tipo = "alojamento", title = Item.titulo };

            await db.DeleteFavItemAsync(fav);
        }

        public FavoritosLocal GetFavById()
        {
            DataAccess db = new DataAccess();

            // This lookup runs synchronously, unlike the save and delete operations.
            return db.GetItemFavoritosByID(Item.id, "alojamento");

        }


    }
}
