/*
 * Serves report rows and PDF previews. Three endpoints each build a new report provider over the
 * unit of work, set its Parametreler from the request body and return the generated rows. Onizleme
 * checks a design id and a parameter string, then asks RaporPdfUretici for a PDF. It maps client
 * cancellation, other cancellations, generation errors and unexpected failures to different
 * responses.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Reports.Onizleme;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeStokYeriRaporlari;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYeriRaporu;
using SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYonetimRaporu;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class RaporlarController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly RaporPdfUretici _pdfUretici;
    private readonly ILogger<RaporlarController> _logger;

    public RaporlarController(SELNOTIAUnitOfWork selnotia, RaporPdfUretici pdfUretici, ILogger<RaporlarController> logger)
    {
        _selnotia = selnotia;
        _pdfUretici = pdfUretici;
        _logger = logger;
    }

    [HttpPost("MalzemeStokYeriRaporu")]
    public List<MalzemeStokYeriRaporuRM> MalzemeStokYeriRaporu([FromBody] MalzemeStokYeriRaporuFisParametreler parametreler)
    {
        MalzemeStokYeriRaporuProvider provider = new(_selnotia);
        provider.Parametreler = parametreler;
        // GenerateReportData's result is cast to the concrete list type. The cast throws
        // InvalidCastException if the provider returns any other type.
        return (List<MalzemeStokYeriRaporuRM>)provider.GenerateReportData();
    }

    [HttpPost("StokYeriRaporu")]
    public List<StokYeriRaporuRM> StokYeriRaporu([FromBody] StokYeriRaporuParametreler parametreler)
    {
        StokYeriRaporuProvider provider = new(_selnotia);
        provider.Parametreler = parametreler;
        return (List<StokYeriRaporuRM>)provider.GenerateReportData();
    }

    [HttpPost("StokYonetim")]
    public List<StokYonetimRaporuRM> StokYonetim([FromBody] StokYonetimRaporuParametreler parametreler)
    {
        // Only this provider receives the caller's ERP database, firm, period and user id. The
        // other two get just the unit of work.
        StokYonetimRaporuProvider provider = new(_selnotia, ERPVeritabani, FirmaNo, DonemNo, KullaniciId);
        provider.Parametreler = parametreler;
        return (List<StokYonetimRaporuRM>)provider.GenerateReportData();
    }

    [HttpPost("Onizleme")]
    public async Task<ActionResult> Onizleme([FromBody] RaporOnizlemeIstek istek, CancellationToken cancellationToken)
    {
        // Ids of zero or below are rejected before any database lookup.
        if (istek.TasarimId <= 0)
            return BadRequest("Tasarım seçilmelidir");

        string parametreler = istek.Parametreler ?? string.Empty;
        // A null Parametreler becomes an empty string. Strings longer than 33554432 characters (32
        // × 1024 × 1024) are refused before the design is loaded.
        if (parametreler.Length > 33554432)
            return BadRequest("Rapor parametreleri çok büyük");

        // The design is loaded only to confirm it exists and to name it in the log. UretAsync
        // receives just the id.
        RaporTasarimi? tasarim = _selnotia.RaporTasarimiDb.IdIleBul(istek.TasarimId);
        if (tasarim == null)
            return BadRequest($"Tasarım bulunamadı. Id: {istek.TasarimId}");

        try
        {
            byte[] pdfBytes = await _pdfUretici.UretAsync(istek.TasarimId, parametreler, cancellationToken);
            _logger.LogDebug("Önizleme üretildi. Tasarım: {Ad} ({Id}), {Bayt} bayt", tasarim.Ad, tasarim.Id, pdfBytes.Length);
            return File(pdfBytes, "application/pdf");
        }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            // İstemci isteği iptal etti; boş dön
            return new EmptyResult();
        }
        catch (OperationCanceledException)
        {
            // Reached only when the client's token was not cancelled, so the cancellation came
            // from inside generation and is reported as a timeout.
            _logger.LogWarning("Önizleme zaman aşımına uğradı. Tasarım: {Id}", istek.TasarimId);
            return BadRequest("Rapor önizleme zaman aşımına uğradı. Rapor çok büyük olabilir.");
        }
        catch (RaporPdfUretimException ex)
        {
            // Messages of this exception type reach the client unchanged. Any other exception is
            // logged with its details and answered with a fixed message.
            return BadRequest(ex.Message);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Önizleme üretilemedi. Tasarım: {Id}", istek.TasarimId);
            return BadRequest("Rapor önizlemesi alınamadı. Sunucu günlüklerini kontrol ediniz.");
        }
    }
}
