/*
 * GetItemAsync and GetItemsAsync each await InitializeAsync before touching items, which calls the
 * getPercursos endpoint and unwraps its data array into PercursosModel objects.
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
    /// <summary>
    /// Caches the car route list from the web service on first use and serves it afterwards.
    /// </summary>
    public class PercursosData : IPercursosData<PercursosModel>
    {
        /// <summary>
        /// Guards against repeat downloads; set only at the end of InitializeAsync, so a fetch or
        /// parse that throws leaves it false and the next call retries.
        /// </summary>
        bool isInitialized;

        List<PercursosModel> items;

        public async Task<PercursosModel> GetItemAsync(string name)
        {
            await InitializeAsync();
            return await Task.FromResult(items.Where(p => p.titulo.Contains(name)).FirstOrDefault());
        }

        public async Task<IEnumerable<PercursosModel>> GetItemsAsync(bool forceRefresh = false)
        {
            await InitializeAsync();
            return await Task.FromResult(items);
        }

        public async Task InitializeAsync()
        {
            if (isInitialized)
                return;
            var connectService = new ConnectService();
            var responseString = await connectService.get("getPercursos", "1");
            items = new List<PercursosModel>();
            // The response is a JSON object whose data property holds the array; if that property
            // is absent, data is null and the next line throws.
            JToken data = JObject.Parse(responseString).SelectToken("data");
            var myData = JsonConvert.DeserializeObject<List<PercursosModel>>(data.ToString());
            foreach (var item in myData)
            {
                items.Add(item);
            }
            isInitialized = true;
        }
    }
}
