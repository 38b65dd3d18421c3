/*
 * A client for the lead-list server, with three calls that all go through Post. Post turns the
 * query object's properties into URL parameters and sends the body as JSON. It then throws on any
 * non-success status and otherwise returns the response text, which each caller deserializes into
 * its own result type. ServerUrl must hold an absolute address before the first call. With the
 * default "", the URL is relative, and HttpClient has no BaseAddress to resolve it against, so it
 * throws InvalidOperationException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obsalin
{
    public class SortingResult
    {
        /// <summary>
        /// Null if the server answers with JSON null.
        /// </summary>
        public List<List> OkResult { get; set; }
    }

    public class SaveResult
    {
        /// <summary>
        /// Lowercase names match the server's answer keys.
        /// </summary>
        public int insert { get; set; }
        public int update { get; set; }
        public int ignored { get; set; }
    }

    /// <summary>The client of the lead-list server at ServerUrl.</summary>
    public static class Sorting
    {
        /// <summary>
        /// One instance is shared by every call rather than being created per request.
        /// </summary>
        static readonly HttpClient Http = new HttpClient();
        public static string ServerUrl = "";

        /// <summary>The user's lists that fit the query.</summary>
        public static async Task<SortingResult> Index(object query, object body)
        {
            // The query object's properties become URL parameters, and the body is serialized as
            // is, so new { } is sent as "{}".
            return new SortingResult { OkResult = JsonConvert.DeserializeObject<List<List>>(await Post("/sorting/index", query, body).ConfigureAwait(false)) };
        }

        /// <summary>Creates a list.</summary>
        public static async Task<List> Add(string name)
        {
            // With an empty query the URL ends in a bare "?".
            return JsonConvert.DeserializeObject<List>(await Post("/sorting/add", new { }, new { name }).ConfigureAwait(false));
        }

        /// <summary>Stores the leads in a list; the answer counts them as inserted, updated or ignored.</summary>
        public static async Task<SaveResult> Save(string listId, IEnumerable<Lead> leads)
        {
            // The list id goes in the URL and the leads array is the body.
            return JsonConvert.DeserializeObject<SaveResult>(await Post("/sorting/save", new { list_id = listId }, leads).ConfigureAwait(false));
        }

        static async Task<string> Post(string path, object query, object body)
        {
            string url = ServerUrl.TrimEnd('/') + path + "?" + string.Join("&", JObject.FromObject(query).Properties()
                .Select(p => p.Name + "=" + System.Uri.EscapeDataString(p.Value.ToString())));
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // ConfigureAwait(false) lets these continuations run off the UI context; a caller's
            // own await still resumes on its own context.
            using (var response = await Http.PostAsync(url, content).ConfigureAwait(false))
            {
                // A non-2xx status raises HttpRequestException, which no method here catches, so
                // it reaches the caller.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
        }
    }
}
