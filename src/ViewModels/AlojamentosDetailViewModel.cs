/*
 * Builds favourite records from one accommodation item and saves, deletes or looks them up in
 * local storage. Each call opens its own DataAccess and tags the record with the type
 * "alojamento".
 */
using System.Threading.Tasks;
using LorraLia.Data;
using LorraLia.Models;

namespace LorraLia.ViewModels
{
	public class AlojamentosDetailViewModel : BaseViewModel
	{
		public AlojamentosModel Item { get; set; }

		public AlojamentosDetailViewModel(AlojamentosModel item = null)
		{
			Item = item;
		}

		/// <summary>
		/// Item must be set before calling, since the constructor lets it default to null; the
		/// record copies its id, file and titulo.
		/// </summary>
		public async Task SaveFav()
		{
			var db = new DataAccess();

			var fav = new FavoritosLocal()
			{
				id = Item.id,
				file = Item.file,
				tipo = "alojamento",
				title = Item.titulo
			};

			await db.SaveFavItemAsync(fav);
		}

		public async Task DeleteFav()
		{
			var db = new DataAccess();

			var fav = new FavoritosLocal()
			{
				id = Item.id,
				file = Item.file,
				tipo = "alojamento",
				title = Item.titulo
			};

			await db.DeleteFavItemAsync(fav);
		}

		public FavoritosLocal GetFavById()
		{
			var db = new DataAccess();
			// The lookup uses the same id and type pair that SaveFav writes.
			return db.GetItemFavoritosByID(Item.id, "alojamento");
		}
	}
}
