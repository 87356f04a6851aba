/*
 * Lets a point of interest be kept as a local favourite and in the "minha rota" list, with save,
 * delete and lookup for each. Records take id, file and titulo from Item and the type "ponto de
 * interesse". A new DataAccess serves each call, so no state is kept between them.
 */
using System.Threading.Tasks;
using LorraLia.Data;
using LorraLia.Models;

namespace LorraLia.ViewModels
{
	public class PontoInteresseDetailViewModel : BaseViewModel
	{
		public PontosInteresseModel Item { get; set; }

		public PontoInteresseDetailViewModel(PontosInteresseModel item = null)
		{
			Item = item;
		}

		/// <summary>
		/// Item must be non-null here, even though the constructor allows null.
		/// </summary>
		public async Task SaveFav()
		{
			var db = new DataAccess();

			var fav = new FavoritosLocal()
			{
				id  = Item.id,
				file = Item.file,
				tipo = "ponto de interesse",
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
				tipo = "ponto de interesse",
				title = Item.titulo
			};

			await db.DeleteFavItemAsync(fav);
		}

		public FavoritosLocal GetFavById()
		{
			var db = new DataAccess();
			return db.GetItemFavoritosByID(Item.id, "ponto de interesse");
		}

		public MinhaRota GetMinhaRotaById()
		{
			var db = new DataAccess();
			return db.GetItemMinhaRotaByID(Item.id, "ponto de interesse");
		}

		/// <summary>
		/// Builds the same record SaveMinhaRota stores before asking storage to delete it.
		/// </summary>
		public async Task DeleteMinhaRota()
		{
			var db = new DataAccess();

			var minharota = new MinhaRota()
			{
				id = Item.id,
				file = Item.file,
				tipo = "ponto de interesse",
				title = Item.titulo
			};

			await db.DeleteMinhaRotaItemAsync(minharota);
		}

		public async Task SaveMinhaRota()
		{
			var db = new DataAccess();

			var minharota = new MinhaRota()
			{
				id = Item.id,
				file = Item.file,
				tipo = "ponto de interesse",
				title = Item.titulo
			};

			await db.SaveMinhaRotaItemAsync(minharota);
		}
	}
}
