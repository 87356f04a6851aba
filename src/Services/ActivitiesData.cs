/*
 * Downloads the activity list from the web service once and keeps it in memory for later lookups.
 * Both getters await InitializeAsync first, so whichever is called first triggers the download and
 * later calls reuse the cached list.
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
    public class ActivitiesData : IActivitiesData<ActivitiesModel>
    {
        bool isInitialized;

        List<ActivitiesModel> items;

        public async Task<ActivitiesModel> GetItemAsync(string name)
        {
            await InitializeAsync();
            // Picks the first activity whose titulo contains name as a case-sensitive substring,
            // e.g. "Kayak" matches "Kayak no rio"; returns null when none match, and an empty name
            // matches the first item.
            return await Task.FromResult(items.Where(p => p.titulo.Contains(name)).FirstOrDefault());
        }

        public async Task<IEnumerable<ActivitiesModel>> GetItemsAsync(bool forceRefresh = false)
        {
            await InitializeAsync();
            return await Task.FromResult(items);
        }

        public async Task InitializeAsync()
        {
            if (isInitialized)
                return;
            var connectService = new ConnectService();
            var responseString = await connectService.get("getAtividadesWithImage", "1");
            items = new List<ActivitiesModel>();
            JToken data = JObject.Parse(responseString).SelectToken("data");
            var myData = JsonConvert.DeserializeObject<List<ActivitiesModel>>(data.ToString());
            foreach (var item in myData)
            {
                items.Add(item);
            }
            isInitialized = true;
        }
    }
}
