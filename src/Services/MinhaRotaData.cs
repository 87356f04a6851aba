/*
 * Finds one MinhaRota in the items list whose id contains the given text.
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
    public class MinhaRotaData : IMinhaRotaData<MinhaRota>
    {
        bool isInitialized;

        List<MinhaRota> items;

        public async Task<MinhaRota> GetItemAsync(string name)
        {
            // Substring match, so "3" also hits "13"; the first in list order wins, otherwise
            // null.
            return await Task.FromResult(items.Where(p => p.id.Contains(name)).FirstOrDefault());
        }
    }
}
