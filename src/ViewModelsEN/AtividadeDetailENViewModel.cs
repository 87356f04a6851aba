/*
 * Backs the English activity detail page and saves, deletes or looks up the shown activity as a
 * favourite. Each operation opens its own DataAccess and identifies the favourite by the
 * activity's id together with the type "atividade".
 */
using System;
using System.Threading.Tasks;
using LorraLia.Models;
using Xamarin.Forms;
using LorraLia.Data;
using LorraLia.Services;

namespace LorraLia.ViewModelsEN
{
    public class AtividadeDetailENViewModel : BaseENViewModel
    {
        public ActivitiesModel Item { get; set; }
        /// <summary>
        /// Item may be left null by the default argument, but every favourite operation reads
        /// Item.id, so it must be set before they are used.
        /// </summary>
        public AtividadeDetailENViewModel(ActivitiesModel item = null)
        {
            Item = item;
        }


        public async Task SaveFav()
        {
            DataAccess db = new DataAccess();

            // Save, delete and lookup must all use the same type string, otherwise the entries
            // will not match.
            FavoritosLocal fav = new FavoritosLocal() { id = Item.id, file = Item.file, tipo = "atividade", title = Item.titulo };

            await db.SaveFavItemAsync(fav);
        }

        public async Task DeleteFav()
        {
            DataAccess db = new DataAccess();

            FavoritosLocal fav = new FavoritosLocal() { id = Item.id, file = Item.file, tipo = "atividade", title = Item.titulo };

            await db.DeleteFavItemAsync(fav);
        }

        public FavoritosLocal GetFavById()
        {
            DataAccess db = new DataAccess();

            // This is a synchronous lookup, while save and delete are awaited tasks.
            return db.GetItemFavoritosByID(Item.id, "atividade");

        }
    }
}
