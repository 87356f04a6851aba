/*
 * Loads the route list when LoadItemsCommand runs. Online, it downloads items, completes each
 * image path, caches each one locally including the fields a to h, and shows the downloaded list.
 * Offline, it copies the cached records back into RotasModel objects. IsBusy guards against
 * overlapping runs, and IsHide is kept as its inverse.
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
	public class RotasViewModel : BaseViewModel
	{
		public ObservableRangeCollection<RotasModel> ItemsRotas { get; set; }
		public Command LoadItemsCommand { get; set; }

		public RotasViewModel()
		{
			Title = "";
			SubTitle = "";
			ImgPath = "";
			HeightList = 1;

			ItemsRotas = new ObservableRangeCollection<RotasModel>();

			// Nothing loads until this command is executed.
			LoadItemsCommand = new Command(async () => await ExecuteLoadItemsCommand());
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

				// The list is cleared before loading, so an offline run with no cached rows, or an
				// exception before the fill, leaves it empty.
				ItemsRotas.Clear();

				if (CrossConnectivity.Current.IsConnected)
				{	
					var items = await RotasData.GetItemsAsync(true);

					for(var i = 0;i < items.ToList().Count;i ++)
					{
						// Image names without the activities image base path get it prepended
						// after "../" is dropped, so "../r.png" becomes the base path plus
						// "r.png".
						if (!items.ToList()[i].img.Contains("https://www.lorralia.pt/imagens/actividades/"))
							items.ToList()[i].img = $"https://www.lorralia.pt/imagens/actividades/{items.ToList()[i].img.Replace("../", "")}";

						var item = new RotasModelLocal
						{
							id = items.ToList()[i].id,
							ativo = items.ToList()[i].ativo,
							descricao = items.ToList()[i].descricao,
							titulo = items.ToList()[i].titulo,

							link_mapas = items.ToList()[i].link_mapas,
							url = items.ToList()[i].url,
							img = items.ToList()[i].img,
							local = items.ToList()[i].local,

							a = items.ToList()[i].a,
							b = items.ToList()[i].b,
							c = items.ToList()[i].c,
							d = items.ToList()[i].d,
							e = items.ToList()[i].e,
							f = items.ToList()[i].f,
							g = items.ToList()[i].g,
							h = items.ToList()[i].h
						};

						// Each downloaded route is written to the local cache so the offline
						// branch can show it later.
						await db.SaveItemAsync(item);
					}

					ItemsRotas.ReplaceRange(items);
				}
				else
				{
					var itensLocal = await db.GetItemsRotasAsync();

					// An empty cache skips the fill, leaving the list cleared.
					if(itensLocal.Count > 0)
					{
						var newItens = new System.Collections.Generic.List<RotasModel>();

						foreach (var item in itensLocal)
						{
							var newItem = new RotasModel();

							newItem.id = item.id;
							newItem.url = item.url;
							newItem.titulo = item.titulo;
							newItem.ativo = item.ativo;
							newItem.descricao = item.descricao;
							newItem.link_mapas = item.link_mapas;
							newItem.img = item.img;
							newItem.local = item.local;

							newItem.a = item.a;
							newItem.b = item.b;
							newItem.c = item.c;
							newItem.d = item.d;
							newItem.e = item.e;
							newItem.f = item.f;
							newItem.g = item.g;
							newItem.h = item.h;

							newItens.Add(newItem);
						}

						ItemsRotas.ReplaceRange(newItens);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// Runs even after an exception is discarded, releasing IsBusy so the command can
				// load again.
				IsBusy = false; IsHide = !IsBusy;
			}
		}
	}
}
