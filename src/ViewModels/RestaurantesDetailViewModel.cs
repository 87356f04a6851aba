using System.Threading.Tasks;
using LorraLia.Data;
using LorraLia.Models;

namespace LorraLia.ViewModels
{
	/// <summary>
	/// Detail view model for a restaurant, tagged "restaurantes". It handles favourites only, and its
	/// image comes from the img field.
	/// </summary>
	public class RestaurantesDetailViewModel : BaseViewModel
	{
		public RestaurantesModel Item { get; set; }

		public RestaurantesDetailViewModel(RestaurantesModel item = null)
		{
			Item = item;
		}

		public async Task SaveFav()
		{
			var db = new DataAccess();

			// Deleting builds the same record; the id and tipo pair must match for the row to be
			// found.
			var fav = new FavoritosLocal()
			{
				id = Item.id,
				file = Item.img,
				tipo = "restaurantes",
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
				tipo = "restaurantes",
				title = Item.titulo
			};

			await db.DeleteFavItemAsync(fav);
		}

		public FavoritosLocal GetFavById()
		{
			var db = new DataAccess();
			return db.GetItemFavoritosByID(Item.id, "restaurantes");
		}
	}
}
