/*
 * Retrieves the RestaurantesModel list from the getRestaurantes endpoint, passing "1" as the
 * second argument, and caches it after the first successful load. Both getters go through
 * InitializeAsync, which returns at once when isInitialized is true.
 */
using LorraLia.Helpers;
using LorraLia.Interfaces;
using LorraLia.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LorraLia.Services
{
    public class RestaurantesData : IRestaurantesData<RestaurantesModel>
    {
        bool isInitialized;

        List<RestaurantesModel> items;

        public async Task<RestaurantesModel> GetItemAsync(string name)
        {
            await InitializeAsync();
            // Returns the first entry whose titulo contains name; a null name makes Contains throw
            // ArgumentNullException.
            return await Task.FromResult(items.Where(p => p.titulo.Contains(name)).FirstOrDefault());
        }

        public async Task<IEnumerable<RestaurantesModel>> GetItemsAsync(bool forceRefresh = false)
        {
            await InitializeAsync();
            return await Task.FromResult(items);
        }

        public async Task InitializeAsync()
        {
            if (isInitialized)
                return;
            var connectService = new ConnectService();
            var responseString = await connectService.get("getRestaurantes", "1");
            items = new List<RestaurantesModel>();
            JToken data = JObject.Parse(responseString).SelectToken("data");
            // Deserializes the inner data token, via its string form, into a typed list.
            var myData = JsonConvert.DeserializeObject<List<RestaurantesModel>>(data.ToString());
            foreach (var item in myData)
            {
                items.Add(item);
            }
            isInitialized = true;
        }
    }
}
