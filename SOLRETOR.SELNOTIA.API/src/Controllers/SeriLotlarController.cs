/*
 * Reads and creates serial/lot records in the ERP period chosen by the base controller's
 * ERPVeritabani, FirmaNo and DonemNo. The movement query hands the filter to the period's SLTRANS.
 * Plain generation delegates to SeriLotService. Template generation builds codes from a stored
 * template and skips codes that already exist. It inserts SERILOTN rows and then writes back the
 * daily last numbers and the template, all inside a period-database transaction.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class SeriLotlarController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public SeriLotlarController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    /// <summary>
    /// Seri-Lot Hareketlerini bulur
    /// </summary>
    [HttpGet("Hareketler")]
    public List<LG_FFF_PP_SLTRANS> SeriLotlarBul([FromQuery] SeriLotHareketiFiltre filtre)
    {
        return _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo)
            .GetPeriodContext(DonemNo).SLTRANS.Bul(filtre);
    }

    /// <summary>
    /// Seri/Lot Kodu ve Adı üretir.
    /// </summary>
    [HttpPost]
    public ActionResult<IEnumerable<int>> SeriLotUret(SeriLotUretIstek istek)
    {
        // SeriLotService works on this period context, so the created rows belong to the selected
        // database, firm and period.
        var donem = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo);

        var seriLotService = new SeriLotService(donem);

        // A null description becomes an empty string and GrupLotNo is always empty. Miktar maps to
        // Adet.
        var dto = new SeriLotNumarasiUretDto
        {
            MalzemeId = istek.MalzemeId,
            BaslangicNo = istek.BaslangicNo,
            Aciklama = istek.Aciklama ?? string.Empty,
            GrupLotNo = string.Empty,
            Adet = istek.Miktar
        };

        var eklenenler = seriLotService.SeriLotNoUret(dto);

        // Only the LOGICALREF of each created row is returned, in the order the service gave them.
        var eklenenIds = eklenenler.Select(x => x.LOGICALREF).ToList();

        return Ok(eklenenIds);
    }

    /// <summary>
    /// SELNOTIA'de kayıtlı şablon ile seri-lot numaraları üretir. 
    /// </summary>
    [HttpPost("Sablon")]
    public ActionResult<IEnumerable<int>> SeriLotUretSablon(SeriLotUretSablonIstek istek)
    {
        // A zero or negative quantity is rejected before any lookups or transaction are started.
        if (istek.Miktar < 1)
        {
            return BadRequest("Miktar 1'den küçük olamaz");
        }

        var erpContext = _selnotia.GetERPContext(ERPVeritabani)
            .GetFirmContext(FirmaNo);

        var donem = erpContext.GetPeriodContext(DonemNo);

        var seriLotSablonu = _selnotia.SeriLotSablonuDb.IdIleBul(istek.SablonId);
        if (seriLotSablonu is null)
        {
            // A missing template throws rather than returning 404.
            throw new InvalidOperationException($"Şablon bulunamadı. Id: {istek.SablonId}");
        }

        var malzeme = erpContext.ITEMS.IdIleBul(istek.MalzemeId);

        // The daily last numbers are loaded for today's date. This same list object is handed to
        // NumaraOlustur and is later iterated for saving, so any entries it changes or adds are
        // what get persisted.
        var gunlukSonNumaralar = _selnotia.SeriLotSablonGunlukSonNumaraDb.Bul(ERPVeritabani, FirmaNo, DonemNo, DateTime.Now);

        var numaraOlusturDegerler = new NumaraOlusturDegerler
        {
            MalzemeKodu = malzeme.CODE,
            Tarih = DateTime.Now,
            FisTarihi = istek.FisTarihi,
            GunlukSonNumaralar = gunlukSonNumaralar
        };

        var islemler = new SeriLotSablonIslemleri();

        var eklenenIdler = new List<int>();

        try
        {
            // The transaction is opened on the period database before the first SERILOTN insert.
            donem.Database.BeginTransaction();

            for (var i = 0; i < istek.Miktar; i++)
            {
                var sonuc = islemler.NumaraOlustur(seriLotSablonu, numaraOlusturDegerler);
                // If the generated code already exists as a serial/lot, NumaraOlustur is called
                // again with the same values. This repeats until KodIdIleBul finds no match.
                while (donem.SERILOTN.KodIdIleBul(sonuc).Any())
                {
                    sonuc = islemler.NumaraOlustur(seriLotSablonu, numaraOlusturDegerler);
                }

                // The track type is taken from the item's TRACKTYPE, cast to the SERILOTN type
                // enum.
                var serilotn = new LG_FFF_PP_SERILOTN
                {
                    ITEMREF = malzeme.LOGICALREF,
                    SLTYPE = (SERILOTN_SLTYPE)malzeme.TRACKTYPE,
                    CODE = sonuc,
                    NAME = istek.Aciklama,
                };
                donem.SERILOTN.Ekle(serilotn);

                // LOGICALREF is read after Ekle, so it holds whatever value the insert assigned.
                eklenenIdler.Add(serilotn.LOGICALREF);
            }

            // An entry with Id 0 is treated as new: it is stamped with the current database, firm
            // and period, then added. Every other entry is updated.
            numaraOlusturDegerler.GunlukSonNumaralar.ForEach(
                x =>
                {
                    if (x.Id == 0)
                    {
                        x.ERPVeritabani = ERPVeritabani;
                        x.FirmaNo = FirmaNo;
                        x.DonemNo = DonemNo;
                        _selnotia.SeriLotSablonGunlukSonNumaraDb.Ekle(x);
                    }
                    else
                    {
                        _selnotia.SeriLotSablonGunlukSonNumaraDb.Guncelle(x);
                    }
                });

            // The template is saved again so that any state NumaraOlustur changed on it is kept.
            _selnotia.SeriLotSablonuDb.Guncelle(seriLotSablonu);
            // This save runs before the period transaction commits. If it throws, the catch rolls
            // back the SERILOTN inserts.
            _selnotia.SaveChanges();

            donem.Database.CommitTransaction();
        }
        catch
        {
            // The ERP inserts are rolled back and the original exception is rethrown. The finally
            // block then ends the transaction in every case.
            donem.Database.RollbackTransaction();
            throw;
        }
        finally
        {
            donem.Database.EndTransaction();
        }

        return Ok(eklenenIdler);
    }
}
