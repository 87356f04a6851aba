/*
 * Manages a walking route item in two local lists, favourites and "minha rota", with matching
 * save, delete and lookup methods. Each record copies id, img (as file) and titulo from Item and
 * is tagged "autoguiado a pé". Every call creates its own DataAccess.
 */
using System.Threading.Tasks;
using LorraLia.Data;
using LorraLia.Models;

namespace LorraLia.ViewModels
{
	public class RotasDetailViewModel : BaseViewModel
	{
		public RotasModel Item { get; set; }

		public RotasDetailViewModel(RotasModel item = null)
		{
			Item = item;
		}

		/// <summary>
		/// Item must be set first, because the constructor defaults it to null.
		/// </summary>
		public async Task SaveFav()
		{
			var db = new DataAccess();

			var fav = new FavoritosLocal()
			{
				id = Item.id,
				file = Item.img,
				tipo = "autoguiado a pé",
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
				file = Item.img,
				tipo = "autoguiado a pé",
				title = Item.titulo
			};

			await db.DeleteFavItemAsync(fav);
		}

		public FavoritosLocal GetFavById()
		{
			var db = new DataAccess();
			return db.GetItemFavoritosByID(Item.id, "autoguiado a pé");
		}

		/// <summary>
		/// Matches on the item id plus the same type string that the save methods store.
		/// </summary>
		public MinhaRota GetMinhaRotaById()
		{
			var db = new DataAccess();
			return db.GetItemMinhaRotaByID(Item.id, "autoguiado a pé");
		}

		public async Task DeleteMinhaRota()
		{
			var db = new DataAccess();

			var minharota = new MinhaRota()
			{
				id = Item.id,
				file = Item.img,
				tipo = "autoguiado a pé",
				title = Item.titulo
			};

			// Uses the same fields as SaveMinhaRota, so the delete targets the stored entry.
			await db.DeleteMinhaRotaItemAsync(minharota);
		}

		public async Task SaveMinhaRota()
		{
			var db = new DataAccess();

			var minharota = new MinhaRota()
			{
				id = Item.id,
				file = Item.img,
				tipo = "autoguiado a pé",
				title = Item.titulo
			};

			await db.SaveMinhaRotaItemAsync(minharota);
		}
	}
}
