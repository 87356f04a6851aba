/*
 * Provides the RotasModel list from the getRotas endpoint, downloaded by InitializeAsync once and
 * then reused. The two getters share the items list and the isInitialized flag.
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
    public class RotasData : IRotasData<RotasModel>
    {
        bool isInitialized;
        List<RotasModel> items;

        public async Task<RotasModel> GetItemAsync(string name)
        {
            await InitializeAsync();
            // Titles are compared case-sensitively as substrings, e.g. "Rota" matches "Rota do
            // Vinho" but "rota" does not; null when nothing matches.
            return await Task.FromResult(items.Where(p => p.titulo.Contains(name)).FirstOrDefault());
        }

        public async Task<IEnumerable<RotasModel>> GetItemsAsync(bool forceRefresh = false)
        {
            await InitializeAsync();
            // Returns the cached list instance itself, so every caller sees the same object.
            return await Task.FromResult(items);
        }

        public async Task InitializeAsync()
        {
            if (isInitialized)
                return;
            var connectService = new ConnectService();
            var responseString = await connectService.get("getRotas", "1");
            items = new List<RotasModel>();
            JToken data = JObject.Parse(responseString).SelectToken("data");
            var myData = JsonConvert.DeserializeObject<List<RotasModel>>(data.ToString());
            foreach (var item in myData)
            {
                items.Add(item);
            }
            isInitialized = true;
        }
    }
}
