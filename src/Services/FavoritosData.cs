/*
 * Looks up one FavoritosLocal in the items list by matching text inside its id.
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
    public class FavoritosData : IFavoritosData<FavoritosLocal>
    {
        bool isInitialized;

        List<FavoritosLocal> items;

        public async Task<FavoritosLocal> GetItemAsync(string name)
        {
            // Case-sensitive substring match on id, e.g. "12" matches "112"; yields null when
            // nothing matches.
            return await Task.FromResult(items.Where(p => p.id.Contains(name)).FirstOrDefault());
        }
    }
}
