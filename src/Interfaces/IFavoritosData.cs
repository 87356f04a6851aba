/*
 * Contract with a single async lookup of one item by a name string.
 */
using System.Threading.Tasks;

namespace LorraLia.Interfaces
{
    public interface IFavoritosData<T>
    {
        Task<T> GetItemAsync(string name);
    }
}
