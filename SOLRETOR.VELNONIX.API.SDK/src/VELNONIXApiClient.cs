/*
 * Typed asynchronous client for a REST API covering recipes, productions and product components.
 * Each public method only builds a relative URL and picks one of four private helpers: a filtered
 * GET, a scalar GET, or a send with or without a typed result. Every helper creates its own
 * HttpClient from the shared options, carrying the bearer token and a JSON Accept header, and
 * throws on a non-success status. Bodies go out and come back as camel-case JSON through one
 * shared serializer configuration.
 */
using SOLRETOR.VELNONIX.API.SDK.Http;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace SOLRETOR.VELNONIX.API.SDK
{
    public class VELNONIXApiClient
    {
        /// <summary>
        /// Kept by reference, so later changes to Host or AuthToken on the same options object
        /// apply to the next request.
        /// </summary>
        private readonly VELNONIXApiClientOptions _options;
        /// <summary>
        /// Shared by every request. Camel-case naming shapes outgoing bodies, and case-insensitive
        /// matching lets incoming JSON bind whatever casing the server uses.
        /// </summary>
        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            PropertyNameCaseInsensitive = true
        };

        /// <summary>
        /// Stores the options without checking them; a null or relative Host only fails when the
        /// first request builds its HttpClient.
        /// </summary>
        public VELNONIXApiClient(VELNONIXApiClientOptions options)
        {
            _options = options;
        }

        // ════════════════════════════════════════════════════════════
        // Reçete
        // ════════════════════════════════════════════════════════════
        public virtual async Task<Recete> ReceteAsync(int id)
        {
            // The object type argument only fills the filter slot; no filter is passed, so the
            // query string stays empty.
            return await DoGetRequestAsync<Recete, object>($"api/Receteler/{id}");
        }

        public virtual async Task<List<Recete>> RecetelerAsync(ReceteFiltre filtre = null)
        {
            // A null filter is allowed here and produces a bare URL ending in a question mark,
            // since the helper appends it unconditionally.
            return await DoGetRequestAsync<List<Recete>, ReceteFiltre>("api/Receteler", filtre);
        }

        public virtual async Task<List<ReceteMamul>> ReceteMamullerAsync(ReceteMamulFiltre filtre)
        {
            return await DoGetRequestAsync<List<ReceteMamul>, ReceteMamulFiltre>("api/Receteler/Mamuller", filtre);
        }

        public virtual async Task<List<ReceteSarf>> ReceteSarflarAsync(ReceteSarfFiltre filtre = null)
        {
            return await DoGetRequestAsync<List<ReceteSarf>, ReceteSarfFiltre>("api/Receteler/Sarflar", filtre);
        }

        // ════════════════════════════════════════════════════════════
        // Üretim
        // ════════════════════════════════════════════════════════════
        public virtual async Task<SayfaListe<Uretim>> UretimlerAsync(UretimSayfaFiltre filtre = null)
        {
            return await DoGetRequestAsync<SayfaListe<Uretim>, UretimSayfaFiltre>("api/Uretimler", filtre);
        }

        public virtual async Task<Uretim> UretimAsync(int id)
        {
            return await DoGetRequestAsync<Uretim, object>($"api/Uretimler/{id}");
        }

        public virtual async Task<List<UretimSarf>> UretimSarflarAsync(UretimSarfFiltre filtre = null)
        {
            return await DoGetRequestAsync<List<UretimSarf>, UretimSarfFiltre>("api/Uretimler/Sarflar", filtre);
        }

        public virtual async Task<UretimSarf> UretimSarfAsync(int id)
        {
            return await DoGetRequestAsync<UretimSarf, object>($"api/Uretimler/Sarflar/{id}");
        }

        public virtual async Task<List<SeriLotPlanlanan>> UretimPlanlananSeriLotlarAsync(int uretimId, SeriLotPlanlananFiltre filtre = null)
        {
            return await DoGetRequestAsync<List<SeriLotPlanlanan>, SeriLotPlanlananFiltre>(
                $"api/Uretimler/{uretimId}/PlanlananSeriLotlar", filtre);
        }

        public virtual async Task UretimPlanlananSeriLotlarKaydetAsync(int uretimId, List<SeriLotPlanlanan> seriLotlar)
        {
            // The list is wrapped in an anonymous object, so the body is a JSON object with a
            // seriLotlar array, not a bare array as in the component save methods below.
            await DoSendRequestAsync(HttpMethod.Put, $"api/Uretimler/{uretimId}/PlanlananSeriLotlar", new { seriLotlar });
        }

        // ════════════════════════════════════════════════════════════
        // MamulBilesen
        // ════════════════════════════════════════════════════════════
        public virtual async Task<List<MamulBilesen>> MamulBilesenlerAsync(MamulBilesenFiltre filtre = null)
        {
            return await DoGetRequestAsync<List<MamulBilesen>, MamulBilesenFiltre>("api/MamulBilesenler", filtre);
        }

        public virtual async Task<MamulBilesen> MamulBilesenAsync(int id)
        {
            return await DoGetRequestAsync<MamulBilesen, object>($"api/MamulBilesenler/{id}");
        }

        public virtual async Task<MamulBilesen> MamulBilesenEkleAsync(MamulBilesenKaydetDTO dto)
        {
            return await DoSendRequestAsync<MamulBilesen>(HttpMethod.Post, "api/MamulBilesenler", dto);
        }

        public virtual async Task<MamulBilesen> MamulBilesenGuncelleAsync(int id, MamulBilesenKaydetDTO dto)
        {
            return await DoSendRequestAsync<MamulBilesen>(HttpMethod.Put, $"api/MamulBilesenler/{id}", dto);
        }

        public virtual async Task MamulBilesenSilAsync(int id)
        {
            // Passing null sends the DELETE with no content.
            await DoSendRequestAsync(HttpMethod.Delete, $"api/MamulBilesenler/{id}", null);
        }

        public virtual async Task<bool> MamulBilesenKodTekilMiAsync(string kod, int haricId = 0)
        {
            // Builds the query by hand because the scalar helper adds none. A null code is sent as
            // an empty value, and haricId defaults to 0.
            var url = $"api/MamulBilesenler/KodTekilMi?kod={Uri.EscapeDataString(kod ?? string.Empty)}&haricId={haricId}";
            return await DoGetScalarAsync<bool>(url);
        }

        public virtual async Task<bool> MamulBilesenBarkodKullanimdaAsync(string barkod, int haricMamulBilesenId = 0)
        {
            var url = $"api/MamulBilesenler/BarkodKullanimda?barkod={Uri.EscapeDataString(barkod ?? string.Empty)}&haricMamulBilesenId={haricMamulBilesenId}";
            return await DoGetScalarAsync<bool>(url);
        }

        /// <summary>
        /// The server's JSON string is deserialized back into a plain .NET string.
        /// </summary>
        public virtual async Task<string> MamulBilesenYeniBarkodAsync(int sablonId)
        {
            return await DoGetScalarAsync<string>($"api/MamulBilesenler/YeniBarkod?sablonId={sablonId}");
        }

        public virtual async Task<string> MamulBilesenBenzersizKodAsync(BenzersizKodUretDTO dto)
        {
            // Returns null if the server answers with an empty or whitespace body.
            return await DoSendRequestAsync<string>(HttpMethod.Post, "api/MamulBilesenler/BenzersizKod", dto);
        }

        // ════════════════════════════════════════════════════════════
        // ReceteMamulBilesen
        // ════════════════════════════════════════════════════════════
        public virtual async Task<List<ReceteMamulBilesen>> ReceteMamulBilesenlerAsync(int receteMamulId)
        {
            return await DoGetRequestAsync<List<ReceteMamulBilesen>, object>($"api/Receteler/Mamuller/{receteMamulId}/Bilesenler");
        }

        public virtual async Task ReceteMamulBilesenKaydetAsync(int receteMamulId, List<ReceteMamulBilesen> bilesenler)
        {
            // Sends the list itself as the body, so the JSON is a top-level array.
            await DoSendRequestAsync(HttpMethod.Put, $"api/Receteler/Mamuller/{receteMamulId}/Bilesenler", bilesenler);
        }

        public virtual async Task ReceteMamulBilesenTiplerdenEkleAsync(int receteMamulId, MamulBilesenTiplerdenEkleDTO dto)
        {
            await DoSendRequestAsync(HttpMethod.Post, $"api/Receteler/Mamuller/{receteMamulId}/Bilesenler/TiplerdenEkle", dto);
        }

        public virtual async Task ReceteMamulBilesenPaketOlusturAsync(int receteMamulId, MamulBilesenPaketOlusturDTO dto)
        {
            await DoSendRequestAsync(HttpMethod.Post, $"api/Receteler/Mamuller/{receteMamulId}/Bilesenler/Paket", dto);
        }

        public virtual async Task ReceteMamulBilesenSilAsync(int bilesenId)
        {
            await DoSendRequestAsync(HttpMethod.Delete, $"api/Receteler/Mamuller/Bilesenler/{bilesenId}", null);
        }

        // ════════════════════════════════════════════════════════════
        // UretimMamulBilesen
        // ════════════════════════════════════════════════════════════
        public virtual async Task<List<UretimMamulBilesen>> UretimMamulBilesenlerAsync(int uretimMamulId)
        {
            return await DoGetRequestAsync<List<UretimMamulBilesen>, object>($"api/Uretimler/Mamuller/{uretimMamulId}/Bilesenler");
        }

        public virtual async Task UretimMamulBilesenKaydetAsync(int uretimMamulId, List<UretimMamulBilesen> bilesenler)
        {
            await DoSendRequestAsync(HttpMethod.Put, $"api/Uretimler/Mamuller/{uretimMamulId}/Bilesenler", bilesenler);
        }

        public virtual async Task UretimMamulBilesenTiplerdenEkleAsync(int uretimMamulId, MamulBilesenTiplerdenEkleDTO dto)
        {
            await DoSendRequestAsync(HttpMethod.Post, $"api/Uretimler/Mamuller/{uretimMamulId}/Bilesenler/TiplerdenEkle", dto);
        }

        public virtual async Task UretimMamulBilesenPaketOlusturAsync(int uretimMamulId, MamulBilesenPaketOlusturDTO dto)
        {
            await DoSendRequestAsync(HttpMethod.Post, $"api/Uretimler/Mamuller/{uretimMamulId}/Bilesenler/Paket", dto);
        }

        public virtual async Task UretimMamulBilesenSilAsync(int bilesenId)
        {
            await DoSendRequestAsync(HttpMethod.Delete, $"api/Uretimler/Mamuller/Bilesenler/{bilesenId}", null);
        }

        // ════════════════════════════════════════════════════════════
        // Helpers
        // ════════════════════════════════════════════════════════════
        private HttpClient CreateHttpClient()
        {
            // A new client per call, disposed by the caller's using block. Relative URLs resolve
            // against BaseAddress under standard URI rules, so a Host with a path but no trailing
            // slash has its last segment replaced.
            return new HttpClient
            {
                BaseAddress = new Uri(_options.Host),
                DefaultRequestHeaders =
                {
                    Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", _options.AuthToken),
                    // Asks for JSON, so string results come back quoted rather than as text/plain.
                    Accept = { new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json") }
                }
            };
        }

        /// <summary>
        /// Both type arguments must be reference types; TFilter only decides which properties
        /// QueryStringHelper reads.
        /// </summary>
        private async Task<TResult> DoGetRequestAsync<TResult, TFilter>(string url, TFilter filter = null)
            where TResult : class
            where TFilter : class
        {
            using (var httpClient = CreateHttpClient())
            {
                var queryString = QueryStringHelper.ConvertToQueryString(filter);
                // With no filter values this requests a URL such as api/Receteler? with nothing
                // after the question mark.
                var response = await httpClient.GetAsync(url + "?" + queryString);

                // Throws HttpRequestException on any non-2xx status before the body is read.
                response.EnsureSuccessStatusCode();
                var responseText = await response.Content.ReadAsStringAsync();

                // An empty body would make the deserializer throw here, unlike the send helper,
                // which returns default for it.
                return JsonSerializer.Deserialize<TResult>(responseText, JsonOptions);
            }
        }

        /// <summary>
        /// Has no class constraint, so value types such as bool can be returned; the URL is used as
        /// given, with no query appended.
        /// </summary>
        private async Task<TResult> DoGetScalarAsync<TResult>(string url)
        {
            using (var httpClient = CreateHttpClient())
            {
                var response = await httpClient.GetAsync(url);
                response.EnsureSuccessStatusCode();
                var responseText = await response.Content.ReadAsStringAsync();

                return JsonSerializer.Deserialize<TResult>(responseText, JsonOptions);
            }
        }

        /// <summary>
        /// Serializes a non-null body with the shared options and UTF-8 JSON content type, then
        /// deserializes any reply into TResult.
        /// </summary>
        private async Task<TResult> DoSendRequestAsync<TResult>(HttpMethod method, string url, object body)
        {
            using (var httpClient = CreateHttpClient())
            using (var request = new HttpRequestMessage(method, url))
            {
                if (body != null)
                {
                    var jsonContent = JsonSerializer.Serialize(body, JsonOptions);
                    request.Content = new StringContent(jsonContent, Encoding.UTF8, "application/json");
                }

                var response = await httpClient.SendAsync(request);
                response.EnsureSuccessStatusCode();

                var responseText = await response.Content.ReadAsStringAsync();
                // A blank reply maps to default: null for reference types and zero or false for
                // value types.
                if (string.IsNullOrWhiteSpace(responseText))
                    return default;

                return JsonSerializer.Deserialize<TResult>(responseText, JsonOptions);
            }
        }

        /// <summary>
        /// Same request building as the typed overload, but any response body is left unread;
        /// success is shown only by not throwing.
        /// </summary>
        private async Task DoSendRequestAsync(HttpMethod method, string url, object body)
        {
            using (var httpClient = CreateHttpClient())
            using (var request = new HttpRequestMessage(method, url))
            {
                if (body != null)
                {
                    var jsonContent = JsonSerializer.Serialize(body, JsonOptions);
                    request.Content = new StringContent(jsonContent, Encoding.UTF8, "application/json");
                }

                var response = await httpClient.SendAsync(request);
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
