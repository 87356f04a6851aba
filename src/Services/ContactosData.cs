/*
 * Serves contacts from a list that InitializeAsync fills once by deserializing the data token of
 * the getContactos response for parameter "1". Both getters await it first, and forceRefresh is
 * ignored.
 */
using LorraLia.Helpers;
using LorraLia.Interfaces;
using LorraLia.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LorraLia.Services
{
    /// <summary>
    /// Caches the contact list from the web service on first use and serves it afterwards.
    /// </summary>
    public class ContactosData : IContactosData<ContactosModel>
    {
        bool isInitialized;

        List<ContactosModel> items;

        public async Task<ContactosModel> GetItemAsync(string name)
        {
            await InitializeAsync();
            // Matches a substring of tipo, not the id, and returns the first hit or null.
            return items.Where(p => p.tipo.Contains(name)).FirstOrDefault();
        }

        public async Task<IEnumerable<ContactosModel>> GetItemsAsync(bool forceRefresh = false)
        {
            await InitializeAsync();
            return items;
        }

        public async Task InitializeAsync()
        {
            if (isInitialized)
                return;
            var responseString = await new ConnectService().get("getContactos", "1");
            JToken data = JObject.Parse(responseString).SelectToken("data");
            items = JsonConvert.DeserializeObject<List<ContactosModel>>(data.ToString());
            // Set only after parsing succeeds, so a failed request is retried on the next call.
            isInitialized = true;
        }
    }
}
