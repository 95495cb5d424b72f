/*
 * Deletes MalKabulFisi records and posts them to the Logo ERP as stock slips, both through the
 * shared SELNOTIAUnitOfWork. SilAtmAsync refuses an already-posted fiş and wraps SilTxAsync in a
 * unit-of-work transaction. ERPStokFisleriniIsleAsync handles a batch of ids in turn: it drops
 * zero-quantity material lines and the discount lines that follow them, runs the validator, and
 * can split multi-lot lines through SeriLotSatirlariniAyir. It then builds the waybill and inserts
 * it inside an ERP period transaction that also covers the local save. A missing, posted or
 * invalid fiş is counted as a failure and skipped, while an exception during the write rolls back
 * and ends the whole batch.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class MalKabulFisiService
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<MalKabulFisiService> _logger;

    public MalKabulFisiService(SELNOTIAUnitOfWork selnotia,
                               ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _logger = loggerFactory.CreateLogger<MalKabulFisiService>();
    }

    /// <summary>
    /// Returns the deleted entity. If the id is unknown or the fiş is already posted, it throws
    /// before opening a transaction, so nothing is changed.
    /// </summary>
    public async Task<MalKabulFisi> SilAtmAsync(int id)
    {
        var fis = _selnotia.MalKabulFisiDb.IdIleBul(id)
               ?? throw new InvalidOperationException("Fiş bulunamadı");
        if (fis.ERPFisiIslendi)
        {
            throw new InvalidOperationException("Fiş işlendiği için silinemez");
        }

        try
        {
            // The transaction spans both SaveChanges calls in SilTxAsync; on any exception both
            // are rolled back and the exception is rethrown to the caller.
            _selnotia.BeginTransaction();
            await SilTxAsync(fis);
            _selnotia.CommitTransaction();
        }
        catch
        {
            _selnotia.RollbackTransaction();
            throw;
        }
    
        return fis;
    }

    /// <summary>
    /// Opens no transaction of its own, so it is atomic only when called inside one, as SilAtmAsync
    /// does.
    /// </summary>
    public async Task SilTxAsync(MalKabulFisi fis)
    {
        var baglantilar = _selnotia.KaliteKontrolFormGirisiBaglantiDb.MalKabulFisiIdIleBul(fis.Id);
        _selnotia.ServiceContext.KaliteKontrolFormGirisiService.BaglantiliGirisleriSilTx(baglantilar);

        // The linked quality-control entries are saved away in a separate SaveChanges first, so
        // their removal reaches the database before the fiş itself is deleted.
        await _selnotia.SaveChangesAsync();
        _selnotia.MalKabulFisiDb.Sil(fis);
        await _selnotia.SaveChangesAsync();
    }

    /// <summary>
    /// Per-fiş outcomes are collected in TopluIslemSonuc rather than thrown. The exception is an
    /// error during the ERP write, which propagates and stops the remaining ids; any fiş committed
    /// before that stays posted.
    /// </summary>
    public async Task<TopluIslemSonuc> ERPStokFisleriniIsleAsync(int[] idler, int kullaniciId)
    {
        // User parameters are read once and reused for every fiş in the batch.
        var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(kullaniciId);
        var sonuc = new TopluIslemSonuc();
        foreach (var id in idler)
        {
            var fis = _selnotia.MalKabulFisiDb.IdIleBul(id);
            if (fis == null)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"Referans ile mal kabul fişi bulunamadı. Id: {id}");
                continue;
            }

            // System parameters are resolved per fiş, so e-document flags and the splitting option
            // can differ between the fişler of one batch.
            SOLRETOR.SELNOTIA.ApplicationCore.Configuration.SistemParametreleri sistemParam = _selnotia.SistemParametreleriniAl(fis);
            if (fis.ERPFisiIslendi)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş zaten işlendiği için işlem yapılmadı");
                continue;
            }

            // Lines are rebuilt in SiraNo order. A Malzeme line with Miktar 0 is dropped and sets
            // satirKaldirilacak. While it is set, non-sub-line Indirim lines are dropped too, and
            // any other kept line clears it. Example: [Malzeme 5, Malzeme 0, Indirim, Indirim,
            // Malzeme 2] keeps only the first and last lines; an Indirim with FisAltSatiri set
            // after the zero line would be kept.
            List<MalKabulFisSatiri> satirlar = new List<MalKabulFisSatiri>();
            bool satirKaldirilacak = false;
            foreach (var satir in fis.Satirlar.OrderBy(x => x.SiraNo))
            {
                if (satir.Tur == MalKabulFisSatiriTuru.Malzeme && satir.Miktar == 0)
                {
                    satirKaldirilacak = true;
                }
                else if (!(!satir.FisAltSatiri && satir.Tur == MalKabulFisSatiriTuru.Indirim && satirKaldirilacak))
                {
                    satirKaldirilacak = false;
                    satirlar.Add(satir);
                }
            }
            // The filtered list replaces the collection on the loaded fiş, so validation,
            // splitting and waybill building all see only the kept lines.
            fis.Satirlar = satirlar;

            MalKabulFisiValidator validator = new MalKabulFisiValidator(_selnotia, fis, kullaniciId);
            List<string> hatalar = validator.FisIsleIslemiHatalariniAl();
            // Validation messages are joined with ". " into one failure entry, and the fiş is
            // skipped without touching the ERP.
            if (hatalar.Count > 0)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş işlenemez. {string.Join(". ", hatalar)}");
                continue;
            }

            SOLRETOR.Logo.FirmContext firmContext = _selnotia.GetERPContext(fis.ERPVeritabani).GetFirmContext(fis.FirmaNo);
            SOLRETOR.Logo.PeriodContext dbContext = firmContext.GetPeriodContext(fis.DonemNo);

            bool eIrsaliyeMukellefi = sistemParam.FirmaEIrsaliyeMukellefi;
            bool eFaturaMukellefi = sistemParam.FirmaEFaturaMukellefi;
            bool cariEIrsaliyeMukellefi = false;
            bool cariEFaturaMukellefi = false;
            // A CariId of 0 or below means no account card, and the account e-document flags then
            // stay false.
            LG_FFF_CLCARD cari = fis.CariId > 0 ? firmContext.CLCARD.IdIleBul(fis.CariId) : null;
            // The account's e-waybill or e-invoice acceptance only counts when the firm itself is
            // a taxpayer for that document; ACCEPTEDESP or ACCEPTEINV must equal 1.
            if (eIrsaliyeMukellefi && cari != null)
            {
                cariEIrsaliyeMukellefi = cari.ACCEPTEDESP == 1;
            }
            if (eFaturaMukellefi && cari != null)
            {
                cariEFaturaMukellefi = cari.ACCEPTEINV == 1;
            }

            // The waybill is built from tFis, while fis remains the entity whose status fields are
            // updated and saved below.
            MalKabulFisi tFis = fis;
            if (sistemParam.MalKabulFisiIslerkenIzlemeSatirlariniAyir)
            {
                tFis = SeriLotSatirlariniAyir(fis, kullaniciId);
            }

            MalKabulFisiIrsaliyeOlusturParametreler olusturParametreler = new MalKabulFisiIrsaliyeOlusturParametreler
            {
                Fis = tFis,
                Cari = cari,
                CariEIrsaliyeMukellefi = cariEIrsaliyeMukellefi,
                CariEFaturaMukellefi = cariEFaturaMukellefi,
                SistemParametreleri = sistemParam,
                KullaniciParametreleri = kullaniciParametreleri,
            };
            MalKabulFisiIrsaliyeOlusturSonuc irsaliyeOlusturSonuc = MalKabulFisiIrsaliye.IrsaliyeOlustur(olusturParametreler);

            var periodService = new PeriodServiceContext(dbContext);
            try
            {
                // The ERP period transaction wraps the stock-slip insert and the local
                // SaveChangesAsync. It is committed only after the local save succeeds, so a
                // failed local save rolls back the ERP insert as well.
                dbContext.Database.BeginTransaction();
                periodService.StokFisi.Ekle(irsaliyeOlusturSonuc.Irsaliye);
                fis.EIrsaliye = eIrsaliyeMukellefi;
                fis.ERPFisiIslendi = true;
                fis.Durum = MalKabulFisiDurumu.IrsaliyeIslendi;
                // LOGICALREF and FICHENO are read from the inserted record after Ekle, linking the
                // fiş to the waybill it produced.
                fis.IrsaliyeERPId = irsaliyeOlusturSonuc.Irsaliye.LOGICALREF;
                fis.ERPIrsaliyeNo = irsaliyeOlusturSonuc.Irsaliye.FICHENO;
                fis.KayitStatusu++;
                // Each serial/lot row produced by the waybill builder is pointed at its ERP
                // serial/lot movement and at the stock-slip line that movement belongs to.
                foreach (var kvSatir in irsaliyeOlusturSonuc.MapMalKabulFisSatiriSeriLot)
                {
                    MalKabulFisSatiriSeriLot satir = kvSatir.Key;
                    LG_FFF_PP_SLTRANS trans = kvSatir.Value;
                    satir.GirisSeriLotHareketiId = trans.LOGICALREF;
                    satir.GirisStokFisSatiriId = trans.STTRANSREF;
                    _selnotia.MalKabulFisSatiriSeriLotDb.Guncelle(satir);
                }
                _selnotia.MalKabulFisiDb.Guncelle(fis);
                await _selnotia.SaveChangesAsync();
                sonuc.BasariliAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş başarı ile işlendi");
                dbContext.Database.CommitTransaction();

                // The object-service update starts only after both commits and is not awaited, so
                // its outcome does not reach sonuc and the loop continues at once.
                if (sistemParam.ObjectServiceKullan)
                {
                    _ = Task.Run(() => _selnotia.ServiceContext.LObjectService.SatinAlmaIrsaliyesiGuncelleAsync(fis.FirmaNo, fis.DonemNo, irsaliyeOlusturSonuc.Irsaliye.LOGICALREF, sistemParam)); // asenkron arka plan
                }
            }
            catch
            {
                dbContext.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                // EndTransaction runs after both the commit and the rollback path.
                dbContext.Database.EndTransaction();
            }
        }
    
        return sonuc;
    }

    /// <summary>
    /// Gives each serial/lot of a Malzeme line its own line. For a line with lots of 2, 3 and 5,
    /// the lot of 3 and then the lot of 5 each move to a new line split off with that quantity,
    /// leaving the lot of 2 on the original. A non-blank tracking number is copied into
    /// GirisIzlemeNumarasi and HareketOzelKodu2 of whichever line holds the lot. The result comes
    /// from the manager's Get.
    /// </summary>
    public MalKabulFisi SeriLotSatirlariniAyir(MalKabulFisi malKabulFisi, int kullaniciId)
    {
        var fisManager = new MalKabulFisiManager(_selnotia, malKabulFisi, false, kullaniciId);
        for (var i = 0; i < malKabulFisi.Satirlar.Count; i++)
        {
            MalKabulFisSatiri satir = malKabulFisi.Satirlar[i];
            if (satir.Tur != MalKabulFisSatiriTuru.Malzeme)
            {
                continue;
            }

            // Index 1 is read each time because the handled lot is removed below, so the loop ends
            // when exactly one lot remains.
            while (satir.SeriLotlar.Count > 1)
            {
                MalKabulFisSatiriSeriLot satirSeriLot = satir.SeriLotlar[1];
                MalKabulFisSatiri yeniSatir = fisManager.SatirAyir(i, satirSeriLot.Miktar);
                if (!string.IsNullOrWhiteSpace(satirSeriLot.GirisIzlemeNumarasi))
                {
                    yeniSatir.GirisIzlemeNumarasi = satirSeriLot.GirisIzlemeNumarasi;
                    yeniSatir.HareketOzelKodu2 = satirSeriLot.GirisIzlemeNumarasi;
                }
                satir.SeriLotlar.Remove(satirSeriLot);
                yeniSatir.SeriLotlar.Add(satirSeriLot);
            } 

            // The remaining lot stays on the original line, which also takes its tracking number.
            if (satir.SeriLotlar.Count > 0)
            {
                MalKabulFisSatiriSeriLot satirSeriLot = satir.SeriLotlar[0];
                if (!string.IsNullOrWhiteSpace(satirSeriLot.GirisIzlemeNumarasi))
                {
                    satir.GirisIzlemeNumarasi = satirSeriLot.GirisIzlemeNumarasi;
                    satir.HareketOzelKodu2 = satirSeriLot.GirisIzlemeNumarasi;
                }
            }
        }
        return fisManager.Get();
    }
}
