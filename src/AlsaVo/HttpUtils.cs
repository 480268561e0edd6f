/*
 * Sends simple HTTP requests, creating a new HttpClient for each call and writing request bodies
 * with JSON.Write.
 */
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

    namespace AlsaVo
{
    public static class HttpUtils
    {
        public static async Task<string> Get(string url)
        {
            using var client = new HttpClient();
            // GetStringAsync throws HttpRequestException on a non-success status, so failures
            // surface as exceptions.
            string result = await client.GetStringAsync(url);
            client.Dispose();
            return result;
        }

        public static async Task<string> GetAbi(string address)
        {
            return await Get($"https://abi.contracts.example/{address}.json");
        }
        
        public static async Task<HttpResponseMessage> Post<T>(string url, T body)
        {
            using var client = new HttpClient();
            var json = JSON.Write(body);
            var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
            // The response is returned whatever its status; the caller checks it and owns its
            // disposal.
            var result = await client.PostAsync(url, content);
            client.Dispose();
            return result;
        }
    }
}
