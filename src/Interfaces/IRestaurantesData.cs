/*
 * Contract: one item by a name string, or all items with a forceRefresh flag.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace LorraLia.Interfaces
{
    public interface IRestaurantesData<T>
    {
        Task<T> GetItemAsync(string name);

        Task<IEnumerable<T>> GetItemsAsync(bool forceRefresh = false);
    }
}
