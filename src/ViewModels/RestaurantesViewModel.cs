/*
 * Loads the restaurant list as soon as the view model is built. With a connection it fetches items
 * remotely, completes each image path, caches each item locally and fills both collections.
 * Offline, it rebuilds the list from the local cache. IsBusy blocks a second load while one runs,
 * and IsHide is kept as its inverse.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LorraLia.Data;
using LorraLia.Helpers;
using LorraLia.Models;
using Plugin.Connectivity;

namespace LorraLia.ViewModels
{
	public class RestaurantesViewModel : BaseViewModel
	{
		public ObservableRangeCollection<RestaurantesModel> ItemsRestaurantes { get; set; }
		/// <summary>
		/// Filled with the same items as ItemsRestaurantes on each load.
		/// </summary>
		public ObservableRangeCollection<RestaurantesModel> AllItemsRestaurantes { get; set; }
		public Task LoadItemsCommand { get; set; }

		public RestaurantesViewModel()
		{
			Title = "";
			SubTitle = "";
			ImgPath = "";
			HeightList = 1;

			ItemsRestaurantes = new ObservableRangeCollection<RestaurantesModel>();
			AllItemsRestaurantes = new ObservableRangeCollection<RestaurantesModel>();
			// Calling the method here starts the load at once; the property holds the running
			// task, not a command.
			LoadItemsCommand = ExecuteLoadItemsCommand();
		}

		async Task ExecuteLoadItemsCommand()
		{
			if (IsBusy)
				return;

			IsBusy = true;
			IsHide = !IsBusy;

			try
			{
				var db = new DataAccess();

				ItemsRestaurantes.Clear();
				AllItemsRestaurantes.Clear();

				if (CrossConnectivity.Current.IsConnected)
				{
					var items = await RestaurantesData.GetItemsAsync(true);

					for (var i = 0; i < items.ToList().Count; i++)
					{
						// Relative paths get the image base path prepended after "../" is removed,
						// so "../a.jpg" becomes the base path followed by "a.jpg". Paths that
						// already contain the base path are left unchanged.
						if(! items.ToList()[i].img.Contains("https://www.lorralia.pt/imagens/restaurantes/"))
							items.ToList()[i].img = $"https://www.lorralia.pt/imagens/restaurantes/{items.ToList()[i].img.Replace("../", "")}";

						var item = new RestaurantesModelLocal
						{
							id = items.ToList()[i].id,
							ativo = items.ToList()[i].ativo,
							descricao = items.ToList()[i].descricao,
							titulo = items.ToList()[i].titulo,

							link_mapas = items.ToList()[i].link_mapas,
							url = items.ToList()[i].url,
							img = items.ToList()[i].img,
							local = items.ToList()[i].local
						};

						// Each fetched restaurant is copied to the local cache so the offline
						// branch can show it later.
						await db.SaveItemAsync(item);
					}

					ItemsRestaurantes.ReplaceRange(items);
					AllItemsRestaurantes.ReplaceRange(items);
				}
				else
				{
					var itensLocal = await db.GetItemsRestaurantesAsync();

					// With an empty cache, both collections stay empty from the Clear calls above.
					if (itensLocal.Count > 0)
					{
						var newItens = new System.Collections.Generic.List<RestaurantesModel>();

						foreach (var item in itensLocal)
						{
							var newItem = new RestaurantesModel();

							newItem.id = item.id;
							newItem.url = item.url;
							newItem.titulo = item.titulo;
							newItem.ativo = item.ativo;
							newItem.descricao = item.descricao;
							newItem.link_mapas = item.link_mapas;
							newItem.img = item.img;
							newItem.local = item.local;


							newItens.Add(newItem);
						}

						ItemsRestaurantes.ReplaceRange(newItens);
						AllItemsRestaurantes.ReplaceRange(newItens);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// Runs after an exception as well, so IsBusy is released and IsHide is reset on
				// every path.
				IsBusy = false; IsHide = !IsBusy;
			}
		}
	}
}
