/*
 * Completes and reverts stock count orders. Completing loads an order with its rows, checks that
 * it is active, has rows and that its count slips are unchanged since collection, then builds
 * tracking movements and validates them. It then either writes surplus and shortage stock slips to
 * the ERP inside one ERP transaction or only marks the order completed. Reverting deletes those
 * ERP slips, clears the ERP ids held on tracking records and their sources, removes the tracking
 * movements and makes the order active again. Both paths end in KaydetAsync, which sets the
 * status, bumps KayitStatusu and saves through the shared unit of work.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class SayimEmriService
{
    /// <summary>
    /// Shared unit of work: used for order lookups, system and user parameters, ERP contexts, the
    /// object service and the final SaveChangesAsync.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<SayimEmriService> _logger;

    public SayimEmriService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _logger = loggerFactory.CreateLogger<SayimEmriService>();
    }

    /// <summary>
    /// Sayım emrinin işlem yapmaya uygun mu olduğunu kontrol eder
    /// </summary>
    public void IslemeUygunlukKontrolu(SayimEmri sayimEmri)
    {
        if (sayimEmri.Durum != SayimEmriDurum.Aktif)
        {
            throw new InvalidOperationException($"{sayimEmri.EmirNo} numaralı sayım emri aktif olmadığı için işlem yapılamaz");
        }

        if (sayimEmri.Satirlar.Count == 0)
        {
            throw new InvalidOperationException($"Önce sayımları toplayıp emrin satırlarını oluşturun");
        }

        // SayimEmriManager.ImzaHesapla builds a signature from the order's current count slip
        // header ids. It is compared with ToplamaImzasi, stored when counts were collected, so a
        // slip added or removed since then makes them differ.
        var baslikIdleri = _selnotia.SayimEmriDb.SayimFisiBasliklariniBul(sayimEmri.Id);
        var imza = SayimEmriManager.ImzaHesapla(baslikIdleri);
        if (imza != sayimEmri.ToplamaImzasi)
        {
            throw new InvalidOperationException($"{sayimEmri.EmirNo} numaralı sayım emrinin sayım fişleri, sayımlar toplandıktan sonra değişti. Sayımları yeniden toplayın");
        }
    }

    /// <summary>
    /// The steps run in a fixed order: eligibility, tracking movements, validation, then the
    /// warehouse quantity check. Any failure throws before this method reaches KaydetAsync, its
    /// only call that saves.
    /// </summary>
    public async Task TamamlaAsync(int sayimEmriId, int kullaniciId)
    {
        var sayimEmri = _selnotia.SayimEmriDb.SatirlarlaBul(sayimEmriId) ?? throw new InvalidOperationException($"Sayım emri bulunamadı. Id: {sayimEmriId}");

        IslemeUygunlukKontrolu(sayimEmri);

        var manager = new SayimEmriManager(_selnotia, sayimEmri);
        // Tracking movements are built on the loaded order before SayimEmriValidator is created on
        // that same order.
        manager.MalzemeIzlemeHareketleriniOlustur();

        var validator = new SayimEmriValidator(_selnotia, sayimEmri);
        var hatalar = validator.TamamlamaHatalariniAl();
        if (hatalar.Count > 0)
        {
            // Every validation error goes into a single message, joined with ". ".
            throw new InvalidOperationException($"{sayimEmri.EmirNo} numaralı sayım emri tamamlanamaz. " + string.Join(". ", hatalar));
        }

        // Sayımlar toplandıktan sonra ambar miktarları değiştiyse emir tamamlanmaz
        var degisenAmbarMiktarlari = manager.DegisenAmbarMiktarlariniBul();
        if (degisenAmbarMiktarlari.Count > 0)
        {
            throw new InvalidOperationException($"{sayimEmri.EmirNo} numaralı sayım emri tamamlanamaz. Sayımlar toplandıktan sonra ambar miktarları değişti, sayımları yeniden toplayın: {string.Join(", ", degisenAmbarMiktarlari)}");
        }

        // ERP count slips take the ERP path, which saves the order itself as Tamamlandi. Other
        // types only change status and save.
        if (sayimEmri.Tur == SayimFisiTuru.ERPSayimFisi)
        {
            await ERPFisleriniOlusturAsync(sayimEmri, kullaniciId);
        }
        else
        {
            await KaydetAsync(sayimEmri, SayimEmriDurum.Tamamlandi);
        }

        _logger.LogInformation("{EmirNo} (#{Id}) - Sayım emri tamamlandı", sayimEmri.EmirNo, sayimEmri.Id);
    }

    private async Task ERPFisleriniOlusturAsync(SayimEmri sayimEmri, int kullaniciId)
    {
        // Parameters are chosen by the order's ERP database, firm and period. The currency and the
        // user parameters feed both slip builders.
        var sistemParametreleri = _selnotia.SistemParametreleriniAl(sayimEmri.ERPVeritabani, sayimEmri.FirmaNo, sayimEmri.DonemNo);
        var sistemKullanicisi = _selnotia.KullaniciParametreleriniAl(kullaniciId);

        var logoContext = _selnotia.GetERPContext(sayimEmri.ERPVeritabani);
        var firmContext = logoContext.GetFirmContext(sayimEmri.FirmaNo);
        var periodContext = firmContext.GetPeriodContext(sayimEmri.DonemNo);
        var periodServiceContext = new PeriodServiceContext(periodContext);

        SayimEmriSayimFazlasiFisiOlusturSonuc? sayimFazlasiFisi;
        SayimEmriSayimEksigiFisiOlusturSonuc? sayimEksigiFisi;

        // The SELNOTIA save runs before CommitTransaction. If it fails, the catch rolls back the
        // ERP slips added above.
        try
        {
            logoContext.Database.BeginTransaction();

            sayimFazlasiFisi = SayimEmriSayimFazlasiFisi.StokFisiOlustur(sayimEmri, sistemParametreleri.ParaBirimi, sistemKullanicisi);
            // A null StokFisi means the builder produced no surplus slip. That side is skipped and
            // its ERP id stays as loaded.
            if (sayimFazlasiFisi.StokFisi is not null)
            {
                // The duplicate check runs before Ekle, so an existing slip with the same number
                // and type stops the whole transaction.
                StokFisiNumarasiKontrolu(periodContext, sayimFazlasiFisi.StokFisi, "Sayım fazlası");
                periodServiceContext.StokFisi.Ekle(sayimFazlasiFisi.StokFisi);
                // The slip's LOGICALREF and FICHENO are read after Ekle and kept on the order.
                // GeriAlAsync later uses them to find and delete the slip.
                sayimEmri.SayimFazlasiFisiERPId = sayimFazlasiFisi.StokFisi.LOGICALREF;
                sayimEmri.ERPSayimFazlasiFisiNo = sayimFazlasiFisi.StokFisi.FICHENO;

                foreach (var (izleme, erp) in sayimFazlasiFisi.MapSayimEmriSatiriIzleme)
                {
                    // Each tracking record gets the ERP slip ref (STFICHEREF) and its own ERP row
                    // ref. GeriAlAsync resets both to 0.
                    izleme.StokFisSatiriErpId = erp.STFICHEREF;
                    izleme.SeriLotHareketiErpId = erp.LOGICALREF;
                }

                _logger.LogInformation("{EmirNo} (#{Id}) - Sayım fazlası fişi oluşturuldu. ERP Fiş No: {FisNo}", sayimEmri.EmirNo, sayimEmri.Id, sayimFazlasiFisi.StokFisi.FICHENO);
            }

            sayimEksigiFisi = SayimEmriSayimEksigiFisi.StokFisiOlustur(sayimEmri, sistemParametreleri.ParaBirimi, sistemKullanicisi);
            if (sayimEksigiFisi.StokFisi is not null)
            {
                StokFisiNumarasiKontrolu(periodContext, sayimEksigiFisi.StokFisi, "Sayım eksiği");
                periodServiceContext.StokFisi.Ekle(sayimEksigiFisi.StokFisi);
                sayimEmri.SayimEksigiFisiERPId = sayimEksigiFisi.StokFisi.LOGICALREF;
                sayimEmri.ERPSayimEksigiFisiNo = sayimEksigiFisi.StokFisi.FICHENO;

                // For shortages the mapping targets tracking sources, not tracking records.
                // GeriAlAsync clears the sources for the same reason.
                foreach (var (izlemeKaynak, erp) in sayimEksigiFisi.MapSayimEmriSatiriIzlemeKaynak)
                {
                    izlemeKaynak.StokFisSatiriErpId = erp.STFICHEREF;
                    izlemeKaynak.SeriLotHareketiErpId = erp.LOGICALREF;
                }

                _logger.LogInformation("{EmirNo} (#{Id}) - Sayım eksiği fişi oluşturuldu. ERP Fiş No: {FisNo}", sayimEmri.EmirNo, sayimEmri.Id, sayimEksigiFisi.StokFisi.FICHENO);
            }

            await KaydetAsync(sayimEmri, SayimEmriDurum.Tamamlandi);

            logoContext.Database.CommitTransaction();
        }
        catch
        {
            // The transaction is rolled back and the original exception is rethrown.
            // EndTransaction in finally runs on both paths.
            logoContext.Database.RollbackTransaction();
            throw;
        }
        finally
        {
            logoContext.Database.EndTransaction();
        }

        // This runs only after a successful commit. Each non-null id above 0 starts a background
        // update that is not awaited, so completion does not wait for it. A null id fails `> 0`
        // and is skipped.
        if (sistemParametreleri.ObjectServiceKullan)
        {
            foreach (var erpId in new int?[] { sayimEmri.SayimFazlasiFisiERPId, sayimEmri.SayimEksigiFisiERPId })
            {
                if (erpId > 0)
                {
                    _ = Task.Run(() => _selnotia.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelleAsync(sayimEmri.FirmaNo, sayimEmri.DonemNo, erpId.Value, sistemParametreleri));
                }
            }
        }
    }

    private static void StokFisiNumarasiKontrolu(PeriodContext periodContext, LG_FFF_PP_STFICHE stokFisi, string fisAdi)
    {
        // A blank or whitespace slip number skips the duplicate check entirely.
        if (string.IsNullOrWhiteSpace(stokFisi.FICHENO))
        {
            return;
        }

        // Aynı fiş numarası ve türüyle ERP'de fiş varsa fiş oluşturulmaz
        var filtre = new StokFisiFiltre
        {
            FisNo = stokFisi.FICHENO,
            Turler = [stokFisi.TRCODE]
        };

        // The match is on both FICHENO and TRCODE. The same number under another type does not
        // count as a duplicate.
        var mevcutStokFisi = periodContext.STFICHE.Bul(filtre).FirstOrDefault();
        if (mevcutStokFisi is not null)
        {
            throw new InvalidOperationException($"{fisAdi} fiş numarası ({stokFisi.FICHENO}) ve fiş türü ({stokFisi.TRCODE}) ile ERP'de zaten bir fiş mevcut");
        }
    }

    /// <summary>
    /// The caller supplies the period context. Only a Tamamlandi order can be reverted, and
    /// afterwards it is Aktif again, so TamamlaAsync can run on it later.
    /// </summary>
    public async Task GeriAlAsync(int sayimEmriId, bool geriAlmayaZorla, PeriodContext periodContext)
    {
        var sayimEmri = _selnotia.SayimEmriDb.SatirlarlaBul(sayimEmriId) ?? throw new InvalidOperationException($"Sayım emri bulunamadı. Id: {sayimEmriId}");

        if (sayimEmri.Durum != SayimEmriDurum.Tamamlandi)
        {
            throw new InvalidOperationException($"Emir tamamlanmadığı için geri alınacak işlem yok");
        }

        // A null id fails `> 0`, so a side with no slip is skipped. Ids and numbers are cleared
        // after deletion so the saved order no longer points to a removed slip.
        if (sayimEmri.SayimFazlasiFisiERPId > 0)
        {
            ERPFisiniSil(periodContext, sayimEmri.SayimFazlasiFisiERPId.Value, geriAlmayaZorla, "Sayım fazlası");
            sayimEmri.SayimFazlasiFisiERPId = null;
            sayimEmri.ERPSayimFazlasiFisiNo = string.Empty;
        }

        if (sayimEmri.SayimEksigiFisiERPId > 0)
        {
            ERPFisiniSil(periodContext, sayimEmri.SayimEksigiFisiERPId.Value, geriAlmayaZorla, "Sayım eksiği");
            sayimEmri.SayimEksigiFisiERPId = null;
            sayimEmri.ERPSayimEksigiFisiNo = string.Empty;
        }

        // This undoes the id mapping written during completion, for the tracking records and for
        // each of their sources.
        var izlemeler = sayimEmri.Satirlar.SelectMany(x => x.Izlemeler);
        foreach (var item in izlemeler)
        {
            item.StokFisSatiriErpId = 0;
            item.SeriLotHareketiErpId = 0;
            foreach (var kaynak in item.Kaynaklar)
            {
                kaynak.StokFisSatiriErpId = 0;
                kaynak.SeriLotHareketiErpId = 0;
            }
        }

        var manager = new SayimEmriManager(_selnotia, sayimEmri);
        // Tracking movements are removed only after the ERP slips are deleted and their ids
        // cleared, and before the save.
        manager.MalzemeIzlemeHareketleriniSil();

        await KaydetAsync(sayimEmri, SayimEmriDurum.Aktif);

        _logger.LogInformation("{EmirNo} (#{Id}) - Sayım emri geri alındı", sayimEmri.EmirNo, sayimEmri.Id);
    }

    /// <summary>
    /// If the slip is missing, ERPFicheNotFoundException is thrown unless the revert is forced.
    /// When forced, the call returns quietly and GeriAlAsync still clears the stored ids.
    /// </summary>
    private void ERPFisiniSil(PeriodContext periodContext, int erpId, bool geriAlmayaZorla, string fisAdi)
    {
        var stokFisi = periodContext.STFICHE.IdIleBul(erpId);
        if (stokFisi is null)
        {
            if (!geriAlmayaZorla)
            {
                throw new ERPFicheNotFoundException(fisAdi + " stok fişi bulunamadı", erpId);
            }

            return;
        }

        _logger.LogInformation("{FisAdi} fişi siliniyor. Fiş No: {FisNo}, ID: {ErpId}", fisAdi, stokFisi.FICHENO, stokFisi.LOGICALREF);
        periodContext.STFICHE.Sil(erpId);
    }

    /// <summary>
    /// Every save increments KayitStatusu by one, for example from 3 to 4. It returns the
    /// SaveChangesAsync task without awaiting it, so callers await the actual save.
    /// </summary>
    private Task KaydetAsync(SayimEmri sayimEmri, SayimEmriDurum durum)
    {
        sayimEmri.Durum = durum;
        sayimEmri.KayitStatusu++;
        _selnotia.SayimEmriDb.SatirlarlaGuncelle(sayimEmri);
        return _selnotia.SaveChangesAsync();
    }
}
