using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace LorraLia.Helpers
{
    /// <summary>
    /// Asks the content service for one of its lists: GET {address}{method}/{param}.
    /// </summary>
    public class ConnectService
    {
        static readonly HttpClient client = new HttpClient();

        public async Task<string> get(string method, string param)
        {
            var address = new Uri(new Uri(Settings.ContentServiceUrl), method + "/" + Uri.EscapeDataString(param));
            return await client.GetStringAsync(address);
        }
    }
}
