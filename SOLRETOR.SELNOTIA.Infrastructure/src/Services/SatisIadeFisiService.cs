/*
 * Turns sales-return slips into ERP stock documents and can reverse that step for a single slip.
 * ERPFisleriniIsleAsync handles each id in turn: it filters the slip's lines, validates the slip,
 * resolves the customer and e-document templates, builds a dispatch with SatisIadeFisiIrsaliye and
 * inserts it through a period service context. The ERP period database and the unit of work each
 * open a transaction, and both are committed or rolled back together. Most per-slip failures are
 * counted and reported as messages, but an id with no slip throws out of the whole loop.
 * ERPFisiniGeriAl deletes the ERP document, resets the slip to pending and rethrows any failure
 * after rolling back.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Repositories;
using SOLRETOR.Logo.Services;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class SatisIadeFisiService
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<SatisIadeFisiService> _logger;

    public SatisIadeFisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _logger = loggerFactory.CreateLogger<SatisIadeFisiService>();
    }

    public async Task<TopluIslemSonuc> ERPFisleriniIsleAsync(int[] idler, int kullaniciId)
    {
        // Loaded once and shared by every slip in the batch. Its template ids override the system
        // ones only when greater than zero.
        var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(kullaniciId);

        var sonuc = new TopluIslemSonuc();

        foreach (var id in idler)
        {
            var fis = _selnotia.SatisIadeFisiDb.IdIleBul(id)
                ?? throw new InvalidOperationException($"Satış iade fişi bulunamadı. Id: {id}");

            // A slip that is already processed is counted as failed and skipped, so repeating a
            // batch does not insert it twice.
            if (fis.ERPFisiIslendi)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş zaten işlendiği için işlem yapılmadı");
                continue;
            }

            // Lines are read in SiraNo order. A zero-quantity material line is dropped, and so are
            // any top-level discount lines that follow it. For Malzeme(0), Indirim, Indirim,
            // Malzeme(5), only Malzeme(5) is kept. A discount sub-line, or any other kept line,
            // clears the flag.
            var satirlar = new List<SatisIadeFisSatiri>();
            var sifirMiktarliMalzemeAtlandi = false;
            foreach (var satir in fis.Satirlar.OrderBy(x => x.SiraNo))
            {
                if (satir.Tur == SatisIadeFisSatiriTuru.Malzeme && satir.Miktar == 0)
                {
                    sifirMiktarliMalzemeAtlandi = true;
                    continue;
                }
                else if (!satir.FisAltSatiri && satir.Tur == SatisIadeFisSatiriTuru.Indirim && sifirMiktarliMalzemeAtlandi)
                {
                    continue;
                }
                sifirMiktarliMalzemeAtlandi = false;
                satirlar.Add(satir);
            }
            // Replaces the in-memory line list so that the validator and the dispatch builder see
            // only the kept lines.
            fis.Satirlar = satirlar;

            var fisValidator = new SatisIadeFisiValidator(_selnotia, fis, kullaniciId);
            var hatalar = fisValidator.FisIsleIslemiHatalariniAl();

            // Validation errors are joined with ". " into one message for this slip.
            if (hatalar.Count > 0)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş işlenemez. " + string.Join(". ", hatalar));
                continue;
            }

            // The ERP database, firm and period are chosen per slip, so one batch can write to
            // different periods.
            var erpContext = _selnotia.GetERPContext(fis.ERPVeritabani);
            var firmContext = erpContext.GetFirmContext(fis.FirmaNo);
            var periodContext = firmContext.GetPeriodContext(fis.DonemNo);

            var sistemParametreleri = _selnotia.SistemParametreleriniAl(fis);

            var firmaEIrsaliyeMukellefi = sistemParametreleri.FirmaEIrsaliyeMukellefi;
            var firmaEFaturaMukellefi = sistemParametreleri.FirmaEFaturaMukellefi;
            var cariEIrsaliyeMukellefi = false;
            var cariEFaturaMukellefi = false;
            L_LDOCNUM eIrsaliyeSablon = null;
            L_LDOCNUM eFaturaSablon = null;

            // A CariId of zero or less is treated the same as a customer that cannot be found.
            var cari = fis.CariId > 0 ? firmContext.CLCARD.IdIleBul(fis.CariId) : null;
            if (cari is null)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fişin carisi bulunamadı.");
                continue;
            }

            // An e-dispatch template is needed only when the firm is an e-dispatch taxpayer and
            // the system is not set to create an invoice. If the user's template id is 0 and the
            // system's is 12, template 12 is searched among the firm's e-dispatch templates.
            if (firmaEIrsaliyeMukellefi && !sistemParametreleri.SatisIadeFisiIslendigindeFaturaOlustur)
            {
                var eIrsaliyeSablonuId = kullaniciParametreleri.EIrsaliyeSablonu > 0
                    ? kullaniciParametreleri.EIrsaliyeSablonu : sistemParametreleri.EIrsaliyeSablonu;
                eIrsaliyeSablon = erpContext.LDOCNUM.EIrsaliyeSablonBul(fis.FirmaNo)
                    .FirstOrDefault(x => x.LOGICALREF == eIrsaliyeSablonuId);
                if (eIrsaliyeSablon is null)
                {
                    sonuc.BasarisizAdet++;
                    sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-irsaliye şablonu bulunamadı. Id: {eIrsaliyeSablonuId}");
                    continue;
                }
                cariEIrsaliyeMukellefi = cari.ACCEPTEDESP == 1;
            }

            // On the invoice path, a customer with ACCEPTEINV set to 1 gets an e-invoice template
            // and any other customer gets an e-archive template. Both end up in eFaturaSablon.
            if (firmaEFaturaMukellefi && sistemParametreleri.SatisIadeFisiIslendigindeFaturaOlustur)
            {
                cariEFaturaMukellefi = cari.ACCEPTEINV == 1;
                if (cariEFaturaMukellefi)
                {
                    var eFaturaSablonuId = kullaniciParametreleri.EFaturaSablonu > 0
                        ? kullaniciParametreleri.EFaturaSablonu : sistemParametreleri.EFaturaSablonu;
                    eFaturaSablon = erpContext.LDOCNUM.EFaturaSablonBul(fis.FirmaNo)
                        .FirstOrDefault(x => x.LOGICALREF == eFaturaSablonuId);
                    if (eFaturaSablon is null)
                    {
                        sonuc.BasarisizAdet++;
                        sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-fatura şablonu bulunamadı. Id: {eFaturaSablonuId}");
                        continue;
                    }
                }
                else
                {
                    var eArsivFaturaSablonuId = kullaniciParametreleri.EArsivFaturaSablonu > 0
                        ? kullaniciParametreleri.EArsivFaturaSablonu : sistemParametreleri.EArsivFaturaSablonu;
                    eFaturaSablon = erpContext.LDOCNUM.EArsivSablonBul(fis.FirmaNo)
                        .FirstOrDefault(x => x.LOGICALREF == eArsivFaturaSablonuId);
                    if (eFaturaSablon is null)
                    {
                        sonuc.BasarisizAdet++;
                        sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-arşiv fatura şablonu bulunamadı. Id: {eArsivFaturaSablonuId}");
                        continue;
                    }
                }
            }

            var parametreler = new SatisIadeFisiIrsaliyeOlusturParametreler
            {
                Fis = fis,
                Cari = cari,
                CariEIrsaliyeMukellefi = cariEIrsaliyeMukellefi,
                CariEFaturaMukellefi = cariEFaturaMukellefi,
                SistemParametreleri = sistemParametreleri,
                KullaniciParametreleri = kullaniciParametreleri
            };

            // The customer's e-dispatch and e-invoice flags set here decide what kind of dispatch
            // and invoice the builder produces.
            var irsaliye = SatisIadeFisiIrsaliye.IrsaliyeOlustur(parametreler);

            // The document number is the template's last assigned number passed through
            // TextHelper.IncrementText. The template's LOGICALREF is also handed to Ekle below.
            if (eIrsaliyeSablon is not null)
            {
                irsaliye.FICHENO = new SOLRETOR.Logo.Core.Text.TextHelper().IncrementText(eIrsaliyeSablon.LASTASGND);
            }

            if (eFaturaSablon is not null)
            {
                irsaliye.INVOICE.FICHENO = new SOLRETOR.Logo.Core.Text.TextHelper().IncrementText(eFaturaSablon.LASTASGND);
            }

            var servicesContext = new PeriodServiceContext(periodContext);

            try
            {
                // The ERP transaction is opened before the unit-of-work transaction. Every exit
                // path below commits or rolls back both.
                periodContext.Database.BeginTransaction();
                _selnotia.BeginTransaction();

                servicesContext.StokFisi.Ekle(irsaliye, eIrsaliyeSablon?.LOGICALREF, eFaturaSablon?.LOGICALREF);

                // The invoice type is copied from EINVOICE. If the dispatch has no invoice,
                // FaturaTuru is left unchanged.
                if (irsaliye.INVOICE is not null)
                {
                    if (irsaliye.INVOICE.EINVOICE == INVOICE_EINVOICE.EFatura)
                    {
                        fis.FaturaTuru = SatisIadeFisiFaturaTuru.EFatura;
                    }
                    else if (irsaliye.INVOICE.EINVOICE == INVOICE_EINVOICE.EArsivFatura)
                    {
                        fis.FaturaTuru = SatisIadeFisiFaturaTuru.EArsivFatura;
                    }
                    else
                    {
                        fis.FaturaTuru = SatisIadeFisiFaturaTuru.KagitFatura;
                    }
                }

                // These fields record the ERP reference, the document number and the e-dispatch
                // flag. ERPFisiniGeriAl later reads them to decide what to delete and what to
                // block.
                fis.EIrsaliye = irsaliye.EDESPATCH == 1;
                fis.ERPFisiIslendi = true;
                fis.Durum = SatisIadeFisiDurumu.IrsaliyeIslendi;
                fis.IrsaliyeERPId = irsaliye.LOGICALREF;
                fis.ERPIrsaliyeNo = irsaliye.FICHENO;
                fis.KayitStatusu++;
                _selnotia.SatisIadeFisiDb.Guncelle(fis);

                await _selnotia.SaveChangesAsync();

                sonuc.BasariliAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş başarı ile işlendi");

                periodContext.Database.CommitTransaction();
                _selnotia.CommitTransaction();

                // The object service update runs after both commits and is not awaited, so its
                // outcome does not change the counts or messages returned.
                if (sistemParametreleri.ObjectServiceKullan)
                {
                    _ = Task.Run(() => _selnotia.ServiceContext.LObjectService.SatinAlmaIrsaliyesiGuncelleAsync(fis.FirmaNo, fis.DonemNo, irsaliye.LOGICALREF, sistemParametreleri));
                }
            }
            catch (InvalidOperationException ex)
            {
                // An InvalidOperationException's message is shown to the caller. Any other
                // exception gets a generic message and is only logged in full.
                _logger.LogError(ex, "{FisNo} (#{FisId}) numaralı fiş için hata oluştu: {Message}", fis.FisNo, fis.Id, ex.Message);
                periodContext.Database.RollbackTransaction();
                _selnotia.RollbackTransaction();
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için hata oluştu: {ex.Message}");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{FisNo} (#{FisId}) numaralı fiş için hata oluştu", fis.FisNo, fis.Id);
                periodContext.Database.RollbackTransaction();
                _selnotia.RollbackTransaction();
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için hata oluştu");
            }
            finally
            {
                // Runs after success or failure, so the ERP transaction is ended whichever branch
                // was taken.
                periodContext.Database.EndTransaction();
            }
        }

        return sonuc;
    }

    /// <summary>
    /// Throws if the slip is missing or not processed. geriAlmayaZorla skips the guards that would
    /// otherwise block reversing e-documents or a slip whose stock fiche is missing.
    /// </summary>
    public void ERPFisiniGeriAl(int id, bool geriAlmayaZorla)
    {
        var fis = _selnotia.SatisIadeFisiDb.IdIleBul(id)
            ?? throw new InvalidOperationException($"Satış iade fişi bulunamadı. Id: {id}");

        if (!fis.ERPFisiIslendi)
        {
            throw new InvalidOperationException($"Fiş işlenmiş durumda olmadığı için işlem yapılmadı");
        }

        var erpContext = _selnotia.GetERPContext(fis.ERPVeritabani);
        var firmContext = erpContext.GetFirmContext(fis.FirmaNo);
        var periodContext = firmContext.GetPeriodContext(fis.DonemNo);

        try
        {
            periodContext.Database.BeginTransaction();
            _selnotia.BeginTransaction();

            // ERP documents are deleted only in the IrsaliyeIslendi state. In any other processed
            // state, only the slip fields are reset.
            if (fis.Durum == SatisIadeFisiDurumu.IrsaliyeIslendi)
            {
                // A slip in this state is expected to carry IrsaliyeERPId, which is read without a
                // null check.
                var fatura = periodContext.STFICHE.IdIleBul(fis.IrsaliyeERPId!.Value);

                // Without forcing, a missing stock fiche, an e-dispatch, an e-invoice or an
                // e-archive invoice stops the reversal. With forcing, a missing fiche is tolerated
                // and e-documents are deleted as well.
                if (!geriAlmayaZorla)
                {
                    if (fatura is null)
                    {
                        throw new ERPFicheNotFoundException("Stok fişi bulunamadı", fis.IrsaliyeERPId!.Value);
                    }
                    else if (fis.EIrsaliye)
                    {
                        throw new InvalidOperationException("E-İrsaliye fişi geri alınamaz");
                    }
                    else if (fis.FaturaTuru == SatisIadeFisiFaturaTuru.EFatura)
                    {
                        throw new InvalidOperationException("E-Fatura fişi geri alınamaz");
                    }
                    else if (fis.FaturaTuru == SatisIadeFisiFaturaTuru.EArsivFatura)
                    {
                        throw new InvalidOperationException("E-Arşiv fatura fişi geri alınamaz");
                    }
                }

                if (fatura is not null)
                {
                    // A fiche linked to an invoice is removed by deleting the invoice through
                    // INVOICEREF. Otherwise the stock fiche itself is deleted by its id.
                    if (fatura.INVOICEREF > 0)
                    {
                        periodContext.INVOICE.Sil(fatura.INVOICEREF);
                    }
                    else
                    {
                        periodContext.STFICHE.Sil(fis.IrsaliyeERPId!.Value);
                    }
                }
            }

            // Clears the ERP link and returns the slip to pending, so ERPFisleriniIsleAsync can
            // process it again.
            fis.IrsaliyeERPId = null;
            fis.ERPIrsaliyeNo = string.Empty;
            fis.ERPFisiIslendi = false;
            fis.Durum = SatisIadeFisiDurumu.Beklemede;
            fis.KayitStatusu++;
            _selnotia.SatisIadeFisiDb.Guncelle(fis);

            _selnotia.SaveChanges();

            periodContext.Database.CommitTransaction();
            _selnotia.CommitTransaction();
        }
        catch
        {
            // Both transactions are rolled back before the exception is rethrown, so the caller
            // still sees the original error.
            periodContext.Database.RollbackTransaction();
            _selnotia.RollbackTransaction();
            throw;
        }
        finally
        {
            periodContext.Database.EndTransaction();
        }
    }
}
