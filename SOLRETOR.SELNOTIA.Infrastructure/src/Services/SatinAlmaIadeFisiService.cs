/*
 * Posts stored purchase-return slips into the ERP as stock documents, sometimes with an attached
 * invoice, and can undo that posting. ERPFisleriniIsleAsync handles a batch of ids. For each slip
 * it filters the lines, validates the slip, resolves the customer and a document-numbering
 * template, builds the document, then writes to the ERP period database and the SELNOTIA unit of
 * work and counts the outcome in a TopluIslemSonuc. ERPFisiniGeriAl reverses one posted slip and
 * rethrows any error. Both methods begin the period-database transaction before the unit-of-work
 * transaction, commit in the same order, roll back both on failure and always end the period
 * transaction in finally.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Core.Text;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;

namespace SOLRETOR.SELNOTIA.Infrastructure.Services;

public class SatinAlmaIadeFisiService
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<SatinAlmaIadeFisiService> _logger;

    public SatinAlmaIadeFisiService(SELNOTIAUnitOfWork selnotia, ILoggerFactory loggerFactory)
    {
        _selnotia = selnotia;
        _logger = loggerFactory.CreateLogger<SatinAlmaIadeFisiService>();
    }

    /// <summary>
    /// Each id is handled on its own: a slip that fails a check, validation or the save adds one to
    /// BasarisizAdet plus a message, and the loop moves on. An id with no stored slip throws before
    /// the try block, which ends the whole batch; slips already committed earlier in the loop stay
    /// committed.
    /// </summary>
    public async Task<TopluIslemSonuc> ERPFisleriniIsleAsync(int[] idler, int kullaniciId)
    {
        // Read once per batch; its template ids take priority over the system ones whenever they
        // are greater than zero.
        var kullaniciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(kullaniciId);
        var sonuc = new TopluIslemSonuc();

        foreach (var id in idler)
        {
            var fis = _selnotia.SatinAlmaIadeFisiDb.IdIleBul(id) ?? throw new InvalidOperationException($"Satın alma iade fişi bulunamadı. Id: {id}");

            // An already posted slip counts as a failure, so BasarilıAdet plus BasarisizAdet
            // always equals the number of ids that were reached.
            if (fis.ERPFisiIslendi)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş zaten işlendiği için işlem yapılmadı");
                continue;
            }

            var satirlar = new List<SatinAlmaIadeFisSatiri>();
            var bosKdvSatiriMi = false;

            // The filter drops a zero-quantity material line and every non-footer discount line
            // that follows it directly. Example in SiraNo order: Malzeme with quantity 0 (dropped,
            // flag set), Indirim (dropped, flag kept because of the continue), Indirim (dropped),
            // Malzeme with quantity 5 (kept, flag cleared). A footer discount (FisAltSatiri) is
            // kept and also clears the flag.
            foreach (var satir in fis.Satirlar.OrderBy(x => x.SiraNo))
            {
                if (satir.Tur == SatinAlmaIadeFisSatiriTuru.Malzeme && satir.Miktar == 0)
                {
                    bosKdvSatiriMi = true;
                    continue;
                }

                if (!satir.FisAltSatiri && satir.Tur == SatinAlmaIadeFisSatiriTuru.Indirim && bosKdvSatiriMi)
                {
                    continue;
                }

                bosKdvSatiriMi = false;
                satirlar.Add(satir);
            }

            // The validator and the document builder see only the kept lines.
            fis.Satirlar = satirlar;
            var validator = new SatinAlmaIadeFisiValidator(_selnotia, fis, kullaniciId);
            var hatalar = validator.FisIsleIslemiHatalariniAl();

            if (hatalar.Count > 0)
            {
                sonuc.BasarisizAdet++;
                // All validation messages are joined with ". " into one result message for the
                // slip.
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş işlenemez. " + string.Join(". ", hatalar));
                continue;
            }

            var erpContext = _selnotia.GetERPContext(fis.ERPVeritabani);
            var firmaContext = erpContext.GetFirmContext(fis.FirmaNo);
            var periodContext = firmaContext.GetPeriodContext(fis.DonemNo);

            // The firm-level flags decide which template path runs. The customer-level flags with
            // the suffix 2 start as false and are set from the customer card only on that path;
            // the builder receives only the suffix-2 flags.
            var sistemParametreleri = _selnotia.SistemParametreleriniAl(fis);
            var cariEIrsaliyeMukellefi = sistemParametreleri.FirmaEIrsaliyeMukellefi;
            var cariEFaturaMukellefi = sistemParametreleri.FirmaEFaturaMukellefi;
            var cariEIrsaliyeMukellefi2 = false;
            var cariEFaturaMukellefi2 = false;
            L_LDOCNUM? eIrsaliyeSablon = null;
            L_LDOCNUM? eFaturaArsivFaturaSablon = null;

            // A CariId of zero or less skips the lookup and is treated like a customer that was
            // not found.
            var cari = fis.CariId > 0 ? firmaContext.CLCARD.IdIleBul(fis.CariId) : null;

            if (cari is null)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fişin carisi bulunamadı.");
                continue;
            }

            // The dispatch template is used only when the firm is e-dispatch enrolled and no
            // invoice is to be created. Example: a user template of 0 and a system template of 12
            // looks up LOGICALREF 12 among the firm's e-dispatch templates.
            if (cariEIrsaliyeMukellefi && !sistemParametreleri.SatinAlmaIadeFisiIslendigindeFaturaOlustur)
            {
                var eIrsaliyeSablonuId = kullaniciParametreleri.EIrsaliyeSablonu > 0 ? kullaniciParametreleri.EIrsaliyeSablonu : sistemParametreleri.EIrsaliyeSablonu;
                eIrsaliyeSablon = erpContext.LDOCNUM.EIrsaliyeSablonBul(fis.FirmaNo).FirstOrDefault(x => x.LOGICALREF == eIrsaliyeSablonuId);

                if (eIrsaliyeSablon is null)
                {
                    sonuc.BasarisizAdet++;
                    sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-irsaliye şablonu bulunamadı. Id: {eIrsaliyeSablonuId}");
                    continue;
                }

                cariEIrsaliyeMukellefi2 = cari.ACCEPTEDESP == 1;
            }

            // On the invoice path, a customer with ACCEPTEINV == 1 gets an e-invoice template and
            // any other customer gets an e-archive template. Both land in
            // eFaturaArsivFaturaSablon, and the same user-then-system fallback applies.
            if (cariEFaturaMukellefi && sistemParametreleri.SatinAlmaIadeFisiIslendigindeFaturaOlustur)
            {
                cariEFaturaMukellefi2 = cari.ACCEPTEINV == 1;

                if (cariEFaturaMukellefi2)
                {
                    var eFaturaSablonuId = kullaniciParametreleri.EFaturaSablonu > 0 ? kullaniciParametreleri.EFaturaSablonu : sistemParametreleri.EFaturaSablonu;
                    eFaturaArsivFaturaSablon = erpContext.LDOCNUM.EFaturaSablonBul(fis.FirmaNo).FirstOrDefault(x => x.LOGICALREF == eFaturaSablonuId);

                    if (eFaturaArsivFaturaSablon is null)
                    {
                        sonuc.BasarisizAdet++;
                        sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-fatura şablonu bulunamadı. Id: {eFaturaSablonuId}");
                        continue;
                    }
                }
                else
                {
                    var eArsivFaturaSablonuId = kullaniciParametreleri.EArsivFaturaSablonu > 0 ? kullaniciParametreleri.EArsivFaturaSablonu : sistemParametreleri.EArsivFaturaSablonu;
                    eFaturaArsivFaturaSablon = erpContext.LDOCNUM.EArsivSablonBul(fis.FirmaNo).FirstOrDefault(x => x.LOGICALREF == eArsivFaturaSablonuId);

                    if (eFaturaArsivFaturaSablon is null)
                    {
                        sonuc.BasarisizAdet++;
                        sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için e-arşiv fatura şablonu bulunamadı. Id: {eArsivFaturaSablonuId}");
                        continue;
                    }
                }
            }

            var irsaliyeParametreler = new SatinAlmaIadeFisiIrsaliyeOlusturParametreler
            {
                Fis = fis,
                Cari = cari,
                CariEIrsaliyeMukellefi = cariEIrsaliyeMukellefi2,
                CariEFaturaMukellefi = cariEFaturaMukellefi2,
                SistemParametreleri = sistemParametreleri,
                KullaniciParametreleri = kullaniciParametreleri
            };
            var irsaliye = SatinAlmaIadeFisiIrsaliye.IrsaliyeOlustur(irsaliyeParametreler);

            // The next document number comes from the template's last assigned number through
            // IncrementText; without a template the builder's FICHENO stays as it is.
            if (eIrsaliyeSablon is not null)
            {
                var textHelper = new TextHelper();
                irsaliye.FICHENO = textHelper.IncrementText(eIrsaliyeSablon.LASTASGND);
            }

            if (eFaturaArsivFaturaSablon is not null)
            {
                var textHelper = new TextHelper();
                // When an invoice template was resolved, the number of the built document's
                // INVOICE is derived the same way.
                irsaliye.INVOICE.FICHENO = textHelper.IncrementText(eFaturaArsivFaturaSablon.LASTASGND);
            }

            var donemServiceContext = new PeriodServiceContext(periodContext);

            try
            {
                // The ERP write and the local update must succeed together, so both transactions
                // are open before anything is written.
                periodContext.Database.BeginTransaction();
                _selnotia.BeginTransaction();

                // The template references are passed as null when no template applies to that
                // document.
                donemServiceContext.StokFisi.Ekle(irsaliye, eIrsaliyeSablon?.LOGICALREF, eFaturaArsivFaturaSablon?.LOGICALREF);

                if (irsaliye.INVOICE is not null)
                {
                    // EINVOICE Evet maps to e-invoice, Hayir maps to e-archive, and any other
                    // value maps to paper. FaturaTuru is left unchanged when no invoice was built.
                    if (irsaliye.INVOICE.EINVOICE == INVOICE_EINVOICE.Evet)
                        fis.FaturaTuru = SatinAlmaIadeFisiFaturaTuru.EFatura;
                    else if (irsaliye.INVOICE.EINVOICE == INVOICE_EINVOICE.Hayir)
                        fis.FaturaTuru = SatinAlmaIadeFisiFaturaTuru.EArsivFatura;
                    else
                        fis.FaturaTuru = SatinAlmaIadeFisiFaturaTuru.KagitFatura;
                }

                fis.EIrsaliye = irsaliye.EDESPATCH == 1;
                fis.ERPFisiIslendi = true;
                fis.Durum = SatinAlmaIadeFisiDurumu.IrsaliyeIslendi;
                // The stored ERP reference and number are what ERPFisiniGeriAl later uses to find
                // and delete the document.
                fis.IrsaliyeERPId = irsaliye.LOGICALREF;
                fis.ERPIrsaliyeNo = irsaliye.FICHENO;
                // KayitStatusu is bumped on every update made by this service.
                fis.KayitStatusu++;

                _selnotia.SatinAlmaIadeFisiDb.Guncelle(fis);

                await _selnotia.SaveChangesAsync();

                sonuc.BasariliAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş başarı ile işlendi");

                periodContext.Database.CommitTransaction();
                _selnotia.CommitTransaction();

                // The object-service update starts only after both commits and is not awaited, so
                // its outcome is not counted in the result.
                if (sistemParametreleri.ObjectServiceKullan)
                {
                    _ = Task.Run(() => _selnotia.ServiceContext.LObjectService.SatisIrsaliyesiGuncelleAsync(fis.FirmaNo, fis.DonemNo, irsaliye.LOGICALREF, sistemParametreleri));
                }
            }
            catch (InvalidOperationException ex)
            {
                // The exception message is copied into the result message; other exception types
                // give a generic message and leave the detail only in the log.
                _logger.LogError(ex, "{Mesaj} numaralı fiş için hata oluştu: {Hata}", $"{fis.FisNo} (#{fis.Id})", ex.Message);
                periodContext.Database.RollbackTransaction();
                _selnotia.RollbackTransaction();
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için hata oluştu: {ex.Message}");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "{Mesaj} numaralı fiş için hata oluştu", $"{fis.FisNo} (#{fis.Id})");
                periodContext.Database.RollbackTransaction();
                _selnotia.RollbackTransaction();
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş için hata oluştu");
            }
            finally
            {
                // Only the period database gets EndTransaction here; the unit of work is only
                // committed or rolled back.
                periodContext.Database.EndTransaction();
            }
        }

        return sonuc;
    }

    /// <summary>
    /// Throws when the slip is missing or not posted. With geriAlmayaZorla set, the ERP-side checks
    /// are skipped, and a missing stock slip only leads to the local reset.
    /// </summary>
    public void ERPFisiniGeriAl(int id, bool geriAlmayaZorla)
    {
        var fis = _selnotia.SatinAlmaIadeFisiDb.IdIleBul(id) ?? throw new InvalidOperationException($"Satın alma iade fişi bulunamadı. Id: {id}");

        if (!fis.ERPFisiIslendi) throw new InvalidOperationException("Fiş işlenmiş durumda olmadığı için işlem yapılmadı");

        var erpContext = _selnotia.GetERPContext(fis.ERPVeritabani);
        var firmaContext = erpContext.GetFirmContext(fis.FirmaNo);
        var periodContext = firmaContext.GetPeriodContext(fis.DonemNo);

        try
        {
            periodContext.Database.BeginTransaction();
            _selnotia.BeginTransaction();

            // The ERP document is deleted only for the IrsaliyeIslendi state; in any other state
            // only the local fields are reset.
            if (fis.Durum == SatinAlmaIadeFisiDurumu.IrsaliyeIslendi)
            {
                var stFisi = periodContext.STFICHE.IdIleBul(fis.IrsaliyeERPId!.Value);

                // Without forcing, a missing stock slip raises ERPFicheNotFoundException, and
                // e-dispatch, e-invoice and e-archive documents are refused.
                if (!geriAlmayaZorla)
                {
                    if (stFisi is null) throw new ERPFicheNotFoundException("Stok fişi bulunamadı", fis.IrsaliyeERPId!.Value);

                    if (fis.EIrsaliye)
                        throw new InvalidOperationException("E-İrsaliye fişi geri alınamaz");

                    if (fis.FaturaTuru == SatinAlmaIadeFisiFaturaTuru.EFatura)
                        throw new InvalidOperationException("E-Fatura fişi geri alınamaz");

                    if (fis.FaturaTuru == SatinAlmaIadeFisiFaturaTuru.EArsivFatura)
                        throw new InvalidOperationException("E-Arşiv fatura fişi geri alınamaz");
                }

                if (stFisi is not null)
                {
                    // When the stock slip is linked to an invoice, the invoice is deleted by its
                    // reference; otherwise the stock slip itself is deleted.
                    if (stFisi.INVOICEREF > 0)
                    {
                        periodContext.INVOICE.Sil(stFisi.INVOICEREF);
                    }
                    else
                    {
                        periodContext.STFICHE.Sil(fis.IrsaliyeERPId!.Value);
                    }
                }
            }

            // These fields are reset to the same values whether or not an ERP document was
            // deleted, returning the slip to Beklemede so it can be posted again.
            fis.IrsaliyeERPId = null;
            fis.ERPIrsaliyeNo = string.Empty;
            fis.ERPFisiIslendi = false;
            fis.Durum = SatinAlmaIadeFisiDurumu.Beklemede;
            fis.KayitStatusu++;

            _selnotia.SatinAlmaIadeFisiDb.Guncelle(fis);

            _selnotia.SaveChanges();

            periodContext.Database.CommitTransaction();
            _selnotia.CommitTransaction();
        }
        catch
        {
            // Both transactions are rolled back before the exception is rethrown to the caller
            // unchanged.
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
