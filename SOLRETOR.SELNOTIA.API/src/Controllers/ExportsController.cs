/*
 * Turns a posted data set into an Excel workbook download. The request is validated, the columns
 * to export are worked out, and the rows are built for those columns. The sheet and file names are
 * adjusted, then the workbook is generated and returned with the spreadsheet content type.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class ExportsController : SELNOTIAControllerBase
    {

        [HttpPost("Excel")]
        public async Task<ActionResult> Excel([FromBody] ExceleAktarDto istek, CancellationToken cancellationToken)
        {
            // Any validation messages go back as the 400 body, and nothing is generated.
            var dogrulama = ExcelUtils.Validate(istek);
            if (dogrulama.Count > 0)
            {
                return BadRequest(dogrulama);
            }

            var sutunlar = ExcelUtils.SutunlariBelirle(istek);

            // A valid request can still end up with no columns. That case is rejected, so no blank
            // workbook is produced.
            if (sutunlar.Count == 0)
            {
                return BadRequest("Aktarılacak sütun bulunamadı");
            }

            var satirlar = ExcelUtils.SatirlariHazirla(istek.Veri, sutunlar);

            var sayfaAdi = ExcelUtils.SayfaAdiDuzenle(istek.SayfaAdi);
            var dosyaAdi = ExcelUtils.DosyaAdiDuzenle(istek.DosyaAdi);

            // The request's cancellation token is passed on, so an aborted request can stop the
            // build.
            var dosya = await ExcelUtils.ExcelOlusturAsync(satirlar, sutunlar, sayfaAdi, cancellationToken);

            return File(dosya, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", dosyaAdi);
        }

    }
}
