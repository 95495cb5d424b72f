/*
 * Serves two admin-only GET endpoints over log files: one lists the files of a log type, the other
 * returns the entries of one named file. Both check IsAdmin first, then hand the query values to
 * LogFileService, reached through the injected unit of work.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class LogDosyalariController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public LogDosyalariController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public ActionResult<List<LogDosyasiDto>> DosyalariListele([FromQuery] LogDosyasiTuru tur = LogDosyasiTuru.Uygulama)
        {
            // A non-admin caller gets a 400 response with this message, and the service is not
            // called.
            if (!IsAdmin)
                return BadRequest("Log dosyalarını görüntülemek için yönetici yetkisi gerekir");

            return _selnotia.ServiceContext.LogFileService.DosyalariListele(tur);
        }

        /// <summary>
        /// Served at the Icerik sub-route. dosyaAdi is passed to the service as given, and tur is
        /// Uygulama when the query omits it.
        /// </summary>
        [HttpGet("Icerik")]
        public ActionResult<List<LogDosyasiKaydiDto>> DosyaOku([FromQuery] string dosyaAdi, [FromQuery] LogDosyasiTuru tur = LogDosyasiTuru.Uygulama)
        {
            if (!IsAdmin)
                return BadRequest("Log dosyalarını görüntülemek için yönetici yetkisi gerekir");

            return _selnotia.ServiceContext.LogFileService.DosyaOku(tur, dosyaAdi);
        }
    }
}
