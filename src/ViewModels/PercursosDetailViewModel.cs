/*
 * Links one car route item to two local lists, favourites and "minha rota", with save, delete and
 * lookup calls for each. Every record copies id, img and titulo from Item and carries the type
 * "autoguiado de carro". Each call opens its own DataAccess, so nothing is held between calls.
 */
using System.Threading.Tasks;
using LorraLia.Data;
using LorraLia.Models;

namespace LorraLia.ViewModels
{
	public class PercursosDetailViewModel : BaseViewModel
	{
		public PercursosModel Item { get; set; }

		public PercursosDetailViewModel(PercursosModel item = null)
		{
			Item = item;
		}

		public async Task SaveFav()
		{
			var db = new DataAccess();

			// The item's img field fills the record's file field here, where other item types use
			// a file field.
			var fav = new FavoritosLocal()
			{
				id = Item.id,
				file = Item.img,
				tipo = "autoguiado de carro",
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
				tipo = "autoguiado de carro",
				title = Item.titulo
			};

			await db.DeleteFavItemAsync(fav);
		}

		public FavoritosLocal GetFavById()
		{
			var db = new DataAccess();
			return db.GetItemFavoritosByID(Item.id, "autoguiado de carro");
		}

		/// <summary>
		/// Looks up by the item id and the same type string the save methods write.
		/// </summary>
		public MinhaRota GetMinhaRotaById()
		{
			var db = new DataAccess();
			return db.GetItemMinhaRotaByID(Item.id, "autoguiado de carro");
		}

		public async Task DeleteMinhaRota()
		{
			var db = new DataAccess();

			var minharota = new MinhaRota()
			{
				id = Item.id,
				file = Item.img,
				tipo = "autoguiado de carro",
				title = Item.titulo
			};

			// The record is built exactly as in SaveMinhaRota before being handed to the delete.
			await db.DeleteMinhaRotaItemAsync(minharota);
		}

		public async Task SaveMinhaRota()
		{
			var db = new DataAccess();

			var minharota = new MinhaRota()
			{
				id = Item.id,
				file = Item.img,
				tipo = "autoguiado de carro",
				title = Item.titulo
			};

			await db.SaveMinhaRotaItemAsync(minharota);
		}
	}
}
