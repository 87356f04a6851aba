/*
 * Fetches the PontosInteresseModel list from the getPontosInteresseWithImage endpoint the first
 * time either getter runs, then answers later calls from the in-memory items list.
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
    public class PontosInteresseData : IPontosInteresseData<PontosInteresseModel>
    {
        bool isInitialized;

        List<PontosInteresseModel> items;

        public async Task<PontosInteresseModel> GetItemAsync(string name)
        {
            await InitializeAsync();
            // Matches by case-sensitive substring of titulo and returns the first hit in list
            // order, or null; "Castelo" would not match "castelo velho".
            return await Task.FromResult(items.Where(p => p.titulo.Contains(name)).FirstOrDefault());
        }

        public async Task<IEnumerable<PontosInteresseModel>> GetItemsAsync(bool forceRefresh = false)
        {
            await InitializeAsync();
            return await Task.FromResult(items);
        }

        public async Task InitializeAsync()
        {
            if (isInitialized)
                return;
            var connectService = new ConnectService();
            var responseString = await connectService.get("getPontosInteresseWithImage", "1");
            items = new List<PontosInteresseModel>();
            JToken data = JObject.Parse(responseString).SelectToken("data");
            var myData = JsonConvert.DeserializeObject<List<PontosInteresseModel>>(data.ToString());
            // Copies each deserialized item into items in the order received, which is the order
            // GetItemAsync scans when picking the first match.
            foreach (var item in myData)
            {
                items.Add(item);
            }
            isInitialized = true;
        }
    }
}
