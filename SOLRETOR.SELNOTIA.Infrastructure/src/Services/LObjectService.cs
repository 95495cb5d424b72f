/*
 * Calls an HTTP object service of the ERP at the IP and port held in SistemParametreleri.
 * ApiKontrolAsync sends a GET to a firm/period URL and hands the raw response back to the caller.
 * Each update method builds the /Kaydet URL for one kind of ERP document, identified by firm,
 * period and logicalref, and passes it to ApiPatchRequestAsync, which sends an empty PATCH with
 * the X-API-KEY header, logs the outcome and returns the response body.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class LObjectService
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILoggerFactory _loggerFactory;

    public LObjectService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _loggerFactory = loggerFactory;
    }

    /// <summary>
    /// Returns the response without disposing it, so the caller owns it; GetAsync buffers the
    /// content by default, so the content stays readable after the client here is disposed.
    /// </summary>
    public async Task<HttpResponseMessage> ApiKontrolAsync(string ip, int port, string apiKey, short firmaNo, short donemNo)
    {
        string url = $"http://{ip}:{port}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}";

        using var client = new HttpClient();
        var response = await client.GetAsync(url).ConfigureAwait(false);

        return response;
    }

    public Task<string> MalzemeYonetimFisiGuncelleAsync(short firmaNo, short donemNo, int logicalref, SistemParametreleri ayarlar)
    {
        string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/MalzemeYonetimFisleri/{logicalref}/Kaydet";

        return ApiPatchRequestAsync(url, ayarlar.ObjectServiceApiKey);
    }

    public Task<string> SatinAlmaIrsaliyesiGuncelleAsync(short firmaNo, short donemNo, int logicalref, SistemParametreleri ayarlar)
    {
        string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/SatinAlmaIrsaliyeleri/{logicalref}/Kaydet";

        return ApiPatchRequestAsync(url, ayarlar.ObjectServiceApiKey);
    }

    public Task<string> SatisIrsaliyesiGuncelleAsync(short firmaNo, short donemNo, int logicalref, SistemParametreleri ayarlar)
    {
        string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/SatisIrsaliyeleri/{logicalref}/Kaydet";

        return ApiPatchRequestAsync(url, ayarlar.ObjectServiceApiKey);
    }

    public Task<string> MuhasebeFisiGuncelleAsync(short firmaNo, short donemNo, int logicalref, SistemParametreleri ayarlar)
    {
        string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/MuhasebeFisleri/{logicalref}/Kaydet";

        return ApiPatchRequestAsync(url, ayarlar.ObjectServiceApiKey);
    }

    public Task<string> AlimSiparisFisiGuncelleAsync(short firmaNo, short donemNo, int logicalref, SistemParametreleri ayarlar)
    {
        string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/AlimSiparisleri/{logicalref}/Kaydet";

        return ApiPatchRequestAsync(url, ayarlar.ObjectServiceApiKey);
    }

    public Task<string> SatisSiparisFisiGuncelleAsync(short firmaNo, short donemNo, int logicalref, SistemParametreleri ayarlar)
    {
        string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/SatisSiparisleri/{logicalref}/Kaydet";

        return ApiPatchRequestAsync(url, ayarlar.ObjectServiceApiKey);
    }

    public Task<string> TalepFisiGuncelleAsync(short firmaNo, short donemNo, int logicalref, SistemParametreleri ayarlar)
    {
        string url = $"http://{ayarlar.ObjectServiceIP}:{ayarlar.ObjectServicePort}/ERP/Firmalar/{firmaNo}/Donemler/{donemNo}/TalepFisleri/{logicalref}/Kaydet";

        return ApiPatchRequestAsync(url, ayarlar.ObjectServiceApiKey);
    }

    /// <summary>
    /// The PATCH carries no body, only the key header. A non-success status does not throw: the
    /// body is returned either way and only the log level tells the two cases apart, so callers
    /// must inspect the text. Network failures from SendAsync propagate as exceptions.
    /// </summary>
    async Task<string> ApiPatchRequestAsync(string url, string apiKey)
    {
        using var client = new HttpClient();

        client.DefaultRequestHeaders.Add("X-API-KEY", apiKey);

        var logger = _loggerFactory.CreateLogger<LObjectService>();

        logger.LogDebug($"Request: {url}");

        var request = new HttpRequestMessage(new HttpMethod("PATCH"), url);

        using var response = await client.SendAsync(request).ConfigureAwait(false);

        // The body is read before the status check so it can be included in the error log.
        string content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

        if (response.IsSuccessStatusCode)
            logger.LogDebug($"Success: {url}");
        else
            logger.LogError($"Error: {url}. Status: {response.StatusCode}. Body: {content}");

        return content;
    }
}
