/*
 * Exposes HTTP endpoints under api/Uretim for Uretim records, their Mamul and Detay lines,
 * operations and attached Resim files. Each action builds a fresh helper (UretimDatabase,
 * UretimMamulDatabase, UretimDetayDatabase and others) from this.Veritabani() and delegates to it,
 * so actions share no state between requests. Most write actions return true or Ok once the helper
 * call returns, without looking at its outcome. MalzemeResimleri and Resim work as a pair: the
 * first turns PDF entries into a relative link, and the second serves that link.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using SOLRETOR.VELNONIX.API.Core.RequestParameters;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using DosyaTuru = SOLRETOR.VELNONIX.ApplicationCore.Models.DosyaTuru;
using ParcaliUretimTur = SOLRETOR.VELNONIX.ApplicationCore.Models.ParcaliUretimTur;
using UretimDurumu = SOLRETOR.VELNONIX.ApplicationCore.Models.UretimDurumu;
using UretimKontrolBirimi = SOLRETOR.VELNONIX.ApplicationCore.Models.UretimKontrolBirimi;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    /// <summary>
    /// Every action needs an authenticated caller except Resim, which opts out with
    /// [AllowAnonymous].
    /// </summary>
    [Authorize] [Route("api/[controller]")] [ApiController]
    public class UretimController : ControllerBase
    {
        /// <summary>
        /// A missing operasyonlariDahilEt becomes false; firmaNo is passed on as given, null
        /// included.
        /// </summary>
        [HttpGet]
        public ActionResult<IEnumerable<Core.Entity.Uretim>> Get([FromQuery] int? firmaNo, [FromQuery] bool? operasyonlariDahilEt)
                => new UretimDatabase(this.Veritabani()).Uretimler(firmaNo, operasyonlariDahilEt ?? false);

        /// <summary>
        /// The helper's sequence is materialized with ToList before the action returns.
        /// </summary>
        [HttpGet("Siparis/{id}")]
        public ActionResult<IEnumerable<Core.Entity.Uretim>> ProjeUretimleri(int id)
            => new UretimDatabase(this.Veritabani()).ProjeUretimleri(id).ToList();

        /// <summary>
        /// The date range comes from two path segments, and every other filter is an optional query
        /// value passed unchanged to Uretimler.
        /// </summary>
        [HttpGet("{baslangicTarihi}/{bitisTarihi}")]
        public ActionResult<IEnumerable<Core.Entity.Uretim>> Get(DateTime baslangicTarihi, DateTime bitisTarihi,
            [FromQuery] int? firmaNo, [FromQuery] string uretimNo, [FromQuery] UretimKontrolBirimi? kontrolBirimi,
            [FromQuery] string belgeNo, [FromQuery] string ozelKod, [FromQuery] string cariKod, [FromQuery] string siparisNo,
            [FromQuery] string projeKodu, [FromQuery] string dokumanIzlemeNo, [FromQuery] UretimDurumFlag? uretimDurumlari)
                    => new UretimDatabase(this.Veritabani())
                        .Uretimler(baslangicTarihi, bitisTarihi, firmaNo, uretimNo, kontrolBirimi, belgeNo, ozelKod, cariKod, siparisNo, projeKodu, dokumanIzlemeNo, uretimDurumlari);

        /// <summary>
        /// Passes null in the argument after uretimNo, so this search takes no value for that slot
        /// from the query; formId is optional.
        /// </summary>
        [HttpGet("Ara/KontrolForm/ProsesKalite/{baslangicTarihi}/{bitisTarihi}")]
        public ActionResult<IEnumerable<ProsesKaliteKontrolFormUretimViewModel>> Get(
                    DateTime baslangicTarihi, DateTime bitisTarihi, [FromQuery] int? formId,
                    [FromQuery] int? firmaNo, [FromQuery] string uretimNo, [FromQuery] string belgeNo, [FromQuery] string ozelKod,
                    [FromQuery] string cariKod, [FromQuery] string siparisNo, [FromQuery] string projeKodu, [FromQuery] string dokumanIzlemeNo,
                    [FromQuery] Core.Entity.UretimDurumFlag? uretimDurumlari)
            => new UretimDatabase(this.Veritabani())
                .ProsesKaliteKontrolFormUretimAra(formId, baslangicTarihi, bitisTarihi, firmaNo, uretimNo, null, belgeNo, ozelKod, cariKod,
                    siparisNo, projeKodu, dokumanIzlemeNo, uretimDurumlari);

        /// <summary>
        /// Works like the dated Get but passes null where that one passes kontrolBirimi, so the
        /// tarih prefix searches without that filter.
        /// </summary>
        [HttpGet("tarih/{baslangicTarihi}/{bitisTarihi}")]
        public ActionResult<IEnumerable<Core.Entity.Uretim>> Get2(DateTime baslangicTarihi, DateTime bitisTarihi,
            [FromQuery] int? firmaNo, [FromQuery] string uretimNo, [FromQuery] string belgeNo,
            [FromQuery] string ozelKod, [FromQuery] string cariKod, [FromQuery] string siparisNo,
            [FromQuery] string projeKodu, [FromQuery] string dokumanIzlemeNo, [FromQuery] UretimDurumFlag? uretimDurumlari)
                    => new UretimDatabase(this.Veritabani()).Uretimler(
                        baslangicTarihi, bitisTarihi, firmaNo, uretimNo, null, belgeNo,
                        ozelKod, cariKod, siparisNo, projeKodu, dokumanIzlemeNo, uretimDurumlari);

        [HttpGet("{id}")]
        public ActionResult<Core.Entity.Uretim> Get(int id)
                    => new UretimDatabase(this.Veritabani()).Uretim(id);

        /// <summary>
        /// The bool is DurumGuncelle's result for this id and durum.
        /// </summary>
        [HttpPut("{id}/Durum/{durum}")]
        public ActionResult<bool> Update([Required] int id, [Required] UretimDurumu durum)
            => new UretimDatabase(this.Veritabani()).DurumGuncelle(id, durum);

        [HttpGet("{id}/Mamul")]
        public ActionResult<List<UretimMamul>> UretimMamulleri(int id)
            => new UretimMamulDatabase(this.Veritabani()).ToList(id);

        /// <summary>
        /// Entries that the helper returns as null are dropped, so the response list never holds
        /// null items.
        /// </summary>
        [HttpGet("{id}/YalinUretimFisleri")]
        public ActionResult<List<YalinUretimFisleriViewModel>> YalinUretimFisleri(int id, [Required, FromQuery] int firmaNo, [Required, FromQuery] int donemNo)
            => new UretimFisDatabase(this.Veritabani()).YalinUretimFisleriniAl(firmaNo, donemNo, id).Where(x => x != null).ToList();


        /// <summary>
        /// Every value arrives in the query string; retSebep, retAciklama, uinfo1 and uinfo2 may be
        /// null.
        /// </summary>
        [HttpPut("Mamul/{uretimMamulId}")]
        public ActionResult UretilenMiktarGuncelle(int uretimMamulId, [Required, FromQuery] ParcaliUretimTur tur, [Required, FromQuery] ParcaliUretimSevkTuru sevkTuru, [Required, FromQuery] int urtroyId, [Required, FromQuery] string aciklama, [Required, FromQuery] double miktarOnay, [Required, FromQuery] double miktarRet, [FromQuery] string retSebep, [FromQuery] string retAciklama, [FromQuery] double? uinfo1, [FromQuery] double? uinfo2)
        {
            // The id from this.KullaniciId() is appended, so the helper receives the current user
            // with the change.
            new UretimMamulDatabase(this.Veritabani())
				.UretilenMiktarGuncelle(tur, sevkTuru, uretimMamulId, urtroyId, aciklama, miktarOnay, miktarRet, retSebep, retAciklama, this.KullaniciId(), uinfo1, uinfo2);
            // Responds 200 with no body once the call returns; an exception from the helper is not
            // caught here.
            return Ok();
        }

		/// <summary>
		/// Applies one durum and one body first to the route id, then to each id in
		/// digerUretimOperasyonIdler in array order. For example, route id 5 with
		/// digerUretimOperasyonIdler=7 and digerUretimOperasyonIdler=9 updates 5, then 7, then 9.
		/// </summary>
		[HttpPut("Operasyon/{uretimOperasyonId}/Durum/{durum}")]
		public ActionResult<bool> DurumGuncelle(int uretimOperasyonId, OperasyonDurumu durum, [Required, FromBody] OperasyonDurumGuncelle parametre, [FromQuery] int[] digerUretimOperasyonIdler)
		{
			var database = new UretimOperasyonDatabase(this.Veritabani());
			var sonuc = database.MamulOperasyonDurumGuncelle(uretimOperasyonId, durum, parametre);
			// Guards against a null array; an empty array just runs no extra updates.
			if (digerUretimOperasyonIdler != null)
			{
				foreach (var id in digerUretimOperasyonIdler)
				{
					database.MamulOperasyonDurumGuncelle(id, durum, parametre);
				}
			}
			// Only the route id's result is returned; results for the extra ids are not checked.
			return sonuc;
		}
		
		[HttpGet("Mamul/{mamulId}/Operasyon/{urtroyId}/TamamlananMiktar")]
		public ActionResult<OperasyonMiktarBilgileri> OperasyonTamamlananMiktar(int mamulId, int urtroyId, [Required, FromQuery] ParcaliUretimTur tur)
		{
			// Both ids must be positive. For example, mamulId 0 or urtroyId -1 gives 400 before
			// any helper is created.
			if (mamulId <= 0)
				return BadRequest();
			if (urtroyId <= 0)
				return BadRequest();
			return new ParcaliUretimDatabase(this.Veritabani()).OperasyonMiktarBilgileriAl(mamulId, urtroyId, tur);
		}

		[HttpGet("{uretimId}/MalzemeResim")]
		public IEnumerable<Resim> MalzemeResimleri(int uretimId, [FromQuery] DosyaTuru? tur, [FromQuery] int? malzemeReferansi)
		{
			UretimDatabase uretimDatabase = new UretimDatabase(this.Veritabani());
			ResimDatabase database = new ResimDatabase(this.Veritabani());

			var uretim = uretimDatabase.Uretim(uretimId);
			List<Resim> list = null;
			// Only when tur and malzemeReferansi are both absent does it list files from every
			// module. A value in either one, whatever it is, switches to UretimToList, and neither
			// value is passed any further.
			if (!tur.HasValue && !malzemeReferansi.HasValue)
			{
				list = database.UretimToListTumModuller(uretimId);
			}
			else
			{
				list = database.UretimToList(uretimId);
			}

			foreach (var resim in list)
			{
				// For entries whose Aciklama starts with "PDF", Veri is replaced by the UTF-8
				// bytes of a relative link to the Resim action. The list then carries a pointer
				// instead of the file, and other entries keep their Veri.
				if (resim.Aciklama.StartsWith("PDF"))
                {
                    // The d parameter carries this.Veritabani(), and Resim builds its
                    // ResimDatabase from that value.
                    var url = $"api/Uretim/{uretimId}/Resim/{resim.Id}?d={this.Veritabani()}";
					byte[] urlBytes = Encoding.UTF8.GetBytes(url);
					resim.Veri = urlBytes;
				}
			}
            return list;
		}

		[AllowAnonymous]
		[HttpGet("{uretimId}/Resim/{id}")]
		public IActionResult Resim(int uretimId, int id, [FromQuery]string d)
        {
			// Built from the d query value, not from this.Veritabani(); the lookup takes the first
			// UretimToList entry for uretimId whose Id matches.
			ResimDatabase database = new ResimDatabase(d);
			var list = database.UretimToList(uretimId);
			var item = list.FirstOrDefault(x => x.Id == id);
			if(item != null)
            {
				// Served as application/pdf whatever the stored bytes are; no matching id gives
				// 404.
				return File(item.Veri, "application/pdf");
            }
			return NotFound();
        }

		[HttpPatch("Mamul/{mamulId}/Miktar/{miktar}")]
		public ActionResult<bool> UretimMamulMiktarGuncelle(int mamulId, double miktar)
        {
			// Returns true once MiktarGuncelle returns; the write actions below follow the same
			// pattern, so a failure shows only as an exception.
			new UretimMamulDatabase(this.Veritabani()).MiktarGuncelle(mamulId, miktar);
			return true;
        }

		[HttpPatch("Mamul/{mamulId}/Malzeme/{malzemeId}")]
		public ActionResult<bool> UretimMamulMalzemeGuncelle(int mamulId, int malzemeId, [FromBody] BirimIdRequestModel body)
		{
			// The unit id comes from the body, while mamulId and malzemeId come from the route.
			new UretimMamulDatabase(this.Veritabani()).MalzemeGuncelle(mamulId, malzemeId, body.BirimId);
			return true;
		}

		[HttpGet("{id}/Detay")]
		public ActionResult<List<UretimDetay>> UretimSarflari(int id)
			=> new UretimDetayDatabase(this.Veritabani()).ToList(id);

		[HttpPatch("Detay/{detayId}/Miktar/{miktar}")]
		public ActionResult<bool> UretimDetayMiktarGuncelle(int detayId, double miktar)
		{
			new UretimDetayDatabase(this.Veritabani()).MiktarGuncelle(detayId, miktar);
			return true;
		}

		[HttpPatch("Detay/{detayId}/Fire/{miktar}")]
		public ActionResult<bool> UretimDetayFireMiktariGuncelle(int detayId, double miktar)
		{
			new UretimDetayDatabase(this.Veritabani()).FireMiktariGuncelle(detayId, miktar);
			return true;
		}

		/// <summary>
		/// The whole DetayMalzemeEkleDto body goes to MalzemeEkle along with the route's uretimId.
		/// </summary>
		[HttpPost("{uretimId}/Detay")]
		public ActionResult<bool> UretimDetayMalzemeEkle(int uretimId, [FromBody] DetayMalzemeEkleDto body)
		{
			new UretimDetayDatabase(this.Veritabani()).MalzemeEkle(uretimId, body);
			return true;
		}

		[HttpDelete("{uretimId}/Detay/{detayId}")]
		public ActionResult<bool> UretimDetaySil(int uretimId, int detayId)
		{
			// Sil receives both the parent uretimId and the detayId.
			new UretimDetayDatabase(this.Veritabani()).Sil(uretimId, detayId);
			return true;
		}

		[HttpPatch("Detay/{detayId}/Kontrol/{kontrol}")]
        public ActionResult<bool> UretimDetayKontrolGuncelle(int detayId, short kontrol)
        {
			// kontrol is bound from the route as a short and passed unchanged.
			new UretimDetayDatabase(this.Veritabani()).KontrolDurumGuncelle(detayId, kontrol);
			return true;
        }

		[HttpPatch("Detay/{detayId}/Malzeme/{malzemeId}")]
		public ActionResult<bool> UretimDetayMalzemeGuncelle(int detayId, int malzemeId, [FromBody] BirimIdRequestModel body)
		{
			new UretimDetayDatabase(this.Veritabani()).MalzemeGuncelle(detayId, malzemeId, body.BirimId);
			return true;
		}
	}
}
