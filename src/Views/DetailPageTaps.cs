using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace LorraLia.Views
{
    /// <summary>
    /// What the detail pages' buttons do: the favourite and my-route buttons add an entry that is
    /// not stored yet and remove one that is; the PRO banner opens the store page.
    /// </summary>
    static class DetailPageTaps
    {
        /// <summary>
        /// Returns true when the entry was added.
        /// </summary>
        public static async Task<bool> Toggle(object stored, Func<Task> delete, Func<Task> save)
        {
            if (stored != null)
            {
                await delete();
                return false;
            }

            await save();
            return true;
        }

        public static async Task ToggleFavorite(Image icon, object stored, Func<Task> delete, Func<Task> save)
        {
            icon.Source = await Toggle(stored, delete, save) ? "favoritosSeleccionado3.png" : "favoritos.png";
        }

        public static void OpenStore()
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    Device.OpenUri(new Uri("https://itunes.apple.com/us/app/lorralia-pro/id1407424559?ls=1&mt=8"));
                    break;

                case Device.Android:
                    Device.OpenUri(new Uri("https://play.google.com/store/apps/details?id=pt.example.LorraLiaPago"));
                    break;
            }
        }
    }
}
