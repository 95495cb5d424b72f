/*
 * Builds REST URLs for an ERP object service from a host, port, firm number and period number, and
 * calls that service with an X-API-KEY header. ApiKontrol sends a GET to the firm/period path and
 * hands the raw response back to the caller. The five Guncelle methods each add a document-type
 * segment, the record's logical reference and a Kaydet suffix. They then share ApiPatchRequest,
 * which sends a PATCH with no body and reports the outcome only through logging. Connection
 * settings arrive either as separate arguments or inside an ERPAyarlariLogo object.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class LObjectService
    {
        #region fields

        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILoggerFactory _loggerFactory;
        #endregion

        #region constructors

        public LObjectService(VELNONIXUnitOfWork velnonix,
                              ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _loggerFactory = loggerFactory;
        }

        #endregion

        #region methods

        /// <summary>
        /// Returns the response whatever its status code, so callers must check IsSuccessStatusCode
        /// themselves; transport failures surface as exceptions from GetAsync.
        /// </summary>
        public async Task<HttpResponseMessage> ApiKontrol(string ip, int port, string apiKey, short firmaNo, short donemNo)
        {
            string url = $"http://{ip}:{port}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}";

            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("X-API-KEY", apiKey);
                var response = await client.GetAsync(url).ConfigureAwait(false);
                return response;
            }
        }

        /// <summary>
        /// For example, firma 1, donem 2 and logicalref 500 give
        /// .../ERP/Firmalar/1/Donemler/2/MalzemeYonetimFisleri/500/Kaydet on the configured host
        /// and port.
        /// </summary>
        public Task MalzemeYonetimFisiGuncelle(short firmaNo, short donemNo, int logicalref, ERPAyarlariLogo ayarlar)
        {
            string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/MalzemeYonetimFisleri/{logicalref}/Kaydet";
            return ApiPatchRequest(url, ayarlar.ObjectServiceApiKey);
        }

        public Task MuhasebeFisiGuncelle(short firmaNo, short donemNo, int logicalref, ERPAyarlariLogo ayarlar)
        {
            string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/MuhasebeFisleri/{logicalref}/Kaydet";
            return ApiPatchRequest(url, ayarlar.ObjectServiceApiKey);
        }

        public Task AlimSiparisFisiGuncelle(short firmaNo, short donemNo, int logicalref, ERPAyarlariLogo ayarlar)
        {
            string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/AlimSiparisleri/{logicalref}/Kaydet";
            return ApiPatchRequest(url, ayarlar.ObjectServiceApiKey);
        }

        public Task SatisSiparisFisiGuncelle(short firmaNo, short donemNo, int logicalref, ERPAyarlariLogo ayarlar)
        {
            string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/SatisSiparisleri/{logicalref}/Kaydet";
            return ApiPatchRequest(url, ayarlar.ObjectServiceApiKey);
        }

        public Task TalepFisiGuncelle(short firmaNo, short donemNo, int logicalref, ERPAyarlariLogo ayarlar)
        {
            string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/TalepFisleri/{logicalref}/Kaydet";
            return ApiPatchRequest(url, ayarlar.ObjectServiceApiKey);
        }

        /// <summary>
        /// A non-success status does not throw: the URL, status and body are logged at error level
        /// and the method returns normally, so a failed update shows up only in the log. Exceptions
        /// from SendAsync still propagate to the caller.
        /// </summary>
        private async Task ApiPatchRequest(string url, string apiKey)
        {
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("X-API-KEY", apiKey);

                var logger = _loggerFactory.CreateLogger<LObjectService>();
                logger.LogDebug("Request: " + url);
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod("PATCH"), url);
                var response = await client.SendAsync(request).ConfigureAwait(false);
                // The body read starts here but is awaited only inside the error log, so its text
                // is consumed only when a failure is reported.
                var body = response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    logger.LogDebug("Success: " + url);
                    return;
                }

                logger.LogError($"Error: {url}. Status: { response.StatusCode}. Body: {await body}");
            }
        }

        #endregion
    }
}
