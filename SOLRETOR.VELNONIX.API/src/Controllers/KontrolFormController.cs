/*
 * Reads, prepares and stores KontrolForm records keyed by module and reference id. Get returns a
 * stored form or null. YeniOlustur builds an unsaved KontrolFormViewModel in two steps: it loads
 * header fields from SOLRETORSiparisDatabase for the Siparis modules or from UretimDatabase for
 * the Uretim modules, then fills SevkListesi or PaketListesi according to the exact module. Create
 * stamps the form with the caller's id and the current time before saving it. All database objects
 * are opened on the caller's Database claim.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public class KontrolFormController : ControllerBase
    {
        [HttpGet("Modul/{modul}/Form/{formId}/{referansId}")]
        public KontrolForm? Get(KontrolFormModul modul, int formId, int referansId)
        {
            var database = new KontrolFormDatabase(this.Veritabani());

            // Yields the form matching the modul, formId and referansId triple, or null when there
            // is none.
            var kontrolForm = database.FirstOrDefault(modul, formId, referansId);

            if (kontrolForm != null)
            {
                return kontrolForm;
            }

            return null;
        }

        [HttpGet("Olustur/{referans}")]
        public ActionResult<KontrolFormViewModel> YeniOlustur(int referans, [FromQuery][Required]KontrolFormModul modul,
                                                                            [FromQuery] KontrolSevkOlusturmaTuru tur = KontrolSevkOlusturmaTuru.Tumu)
        {
            // Negative references throw ArgumentOutOfRangeException; zero is allowed.
            if (referans < 0) throw new ArgumentOutOfRangeException(nameof(referans));

            var kontrolDatabase = new KontrolSevkDatabase(this.Veritabani());
            var siparisDatabase = new SOLRETORSiparisDatabase(this.Veritabani());
            var paketDatabase = new PaketlemeDatabase(this.Veritabani());
            var uretimDatabase = new UretimDatabase(this.Veritabani());

            var model = new KontrolFormViewModel()
            {
                Modul = modul,
                ReferansId = referans
            };

            // Both Siparis modules read their header from SOLRETORSiparisDatabase and both Uretim
            // modules from UretimDatabase, so either source fills the same Siparis* fields.
            if (modul == KontrolFormModul.Siparis || modul == KontrolFormModul.SiparisPaketleme)
            {
                var siparis = siparisDatabase.FirstOrDefault(referans);

                // A missing record ends the request with a null model rather than an error status.
                if (siparis == null) return null;

                model.SiparisNumarasi = siparis.SiparisNumarasi;
                model.SiparisBelgeNumarasi = siparis.BelgeNumarasi;
                model.SiparisTarihi = siparis.SiparisTarihi;
                model.SiparisFirmasi = siparis.Cari;
                model.SiparisAciklamasi = siparis.Aciklama;
            }
            else if (modul == KontrolFormModul.Uretim || modul == KontrolFormModul.UretimPaketleme)
            {
                var uretim = uretimDatabase.Uretim(referans);

                if (uretim == null) return null;

                model.SiparisNumarasi = uretim.UretimNumarasi;
                model.SiparisBelgeNumarasi = uretim.BelgeNumarasi;
                model.SiparisTarihi = uretim.TerminTarihi;
                // For Uretim sources the firma field joins code and title; for example, CariKod
                // "120.01" and CariUnvan "ABC" give "120.01 - ABC".
                model.SiparisFirmasi = uretim.CariKod + " - " + uretim.CariUnvan;
                model.SiparisAciklamasi = uretim.Aciklama;
            }
            else
            {
                // Any other KontrolFormModul value throws here, before any list is loaded.
                throw new InvalidOperationException($"{modul} modülü için oluşturma işlemi tanımlı değil.");
            }

            // Siparis and Uretim add rows to SevkListesi, filtered by tur (Tumu by default). The
            // two Paketleme modules add rows to PaketListesi and ignore tur.
            if (modul == KontrolFormModul.Siparis)
            {
                model.SevkListesi.AddRange(kontrolDatabase.SiparisIleSevkBilgileriAl(referans, tur));
            }
            else if (modul == KontrolFormModul.Uretim)
            {
                model.SevkListesi.AddRange(kontrolDatabase.UretimIleSevkBilgileriAl(referans, tur));
            }
            else if (modul == KontrolFormModul.SiparisPaketleme)
            {
                model.PaketListesi.AddRange(paketDatabase.ProjeyeTanimliPaketleriAl(referans));
            }
            else if (modul == KontrolFormModul.UretimPaketleme)
            {
                model.PaketListesi.AddRange(paketDatabase.UretimeTanimliPaketleriAl(referans));
            }
            else
            {
                // A module reaching this point is always one of the four handled above, because
                // the first branch throws for any other.
                throw new InvalidOperationException($"{modul} modülü için oluşturma işlemi tanımlı değil.");
            }

            return model;
        }

        [HttpPost]
        public IActionResult Create([FromBody] KontrolForm kontrolForm)
        {
            // The claim is dereferenced only later, inside the try, so a missing or non-numeric
            // name identifier ends in the 500 branch.
            Claim claim = User.FindFirst(x => x.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier");

            try
            {
                var database = new KontrolFormDatabase(this.Veritabani());

                // Duplicates are rejected only for the Siparis module, where a second form with
                // the same FormTanimId and ReferansId returns 400. Other modules can be saved
                // repeatedly for the same pair.
                if (kontrolForm.Modul == KontrolFormModul.Siparis)
                {
                    var form = database.FirstOrDefault(KontrolFormModul.Siparis, kontrolForm.FormTanimId, kontrolForm.ReferansId);

                    if (form != null)
                        return StatusCode(400, new { yanit = "Bu form kaydı zaten oluşturuldu." });
                }

                // Creation time and creator are set on the server, overwriting any values sent in
                // the request body.
                kontrolForm.OlusturmaTarihi = DateTime.Now;
                kontrolForm.OlusturanKullaniciId = int.Parse(claim.Value);
                database.Ekle(kontrolForm);

                return Ok();
            }
            catch (Exception ex)
            {
                // Any failure, including one from Ekle, is written to the Logger file, and its
                // message is returned in a 500 body under yanit.
                Logger.Instance.LogError(ex.Message);
                return StatusCode(500, new { yanit = ex.Message });
            }
        }
    }
}
