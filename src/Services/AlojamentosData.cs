/*
 * Loads the AlojamentosModel list from the getAlojamentosWithImage endpoint on first use and
 * caches it in items. GetItemAsync and GetItemsAsync call InitializeAsync before reading, so
 * callers need no separate setup step.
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
    public class AlojamentosData : IAlojamentosData<AlojamentosModel>
    {
        bool isInitialized;

        List<AlojamentosModel> items;

        public async Task<AlojamentosModel> GetItemAsync(string name)
        {
            await InitializeAsync();
            return await Task.FromResult(items.Where(p => p.titulo.Contains(name)).FirstOrDefault());
        }

        public async Task<IEnumerable<AlojamentosModel>> GetItemsAsync(bool forceRefresh = false)
        {
            await InitializeAsync();
            // Hands back the cached List itself rather than a copy, so changes a caller makes to
            // it are seen by every later call.
            return await Task.FromResult(items);
        }

        public async Task InitializeAsync()
        {
            if (isInitialized)
                return;
            var connectService = new ConnectService();
            var responseString = await connectService.get("getAlojamentosWithImage", "1");
            items = new List<AlojamentosModel>();
            JToken data = JObject.Parse(responseString).SelectToken("data");
            var myData = JsonConvert.DeserializeObject<List<AlojamentosModel>>(data.ToString());
            foreach (var item in myData)
            {
                items.Add(item);
            }
            // Reached only when fetch and parse succeed; if either throws, the flag stays false
            // and the next call fetches again.
            isInitialized = true;
        }
    }
}
