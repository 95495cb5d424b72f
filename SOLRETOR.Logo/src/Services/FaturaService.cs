/*
 * Reads and writes invoices together with their related records through one PeriodContext.
 * FaturaBul loads an invoice by reference and attaches only the related sets its flags ask for.
 * Ekle first adjusts the e-invoice details from the linked account card. It then inserts the
 * invoice and its child records in one transaction, so a failure rolls all of them back.
 */
using System.Linq;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Services;

public class FaturaService
{
    readonly PeriodContext _periodContext;

    public FaturaService(PeriodContext periodContext)
    {
        Check.NotNull(periodContext, nameof(periodContext));
        _periodContext = periodContext;
    }

    /// <summary>
    /// Returns null when no invoice has this reference; with every flag left false, the invoice
    /// comes back with nothing attached.
    /// </summary>
    public LG_FFF_PP_INVOICE? FaturaBul(int logicalref, bool stlines = false, bool stfiche = false, bool clcard = false, bool clfline = false, bool einvoice = false, bool earchive = false, bool paytrans = false)
    {
        Check.Reference(logicalref, nameof(logicalref));
        var entity = _periodContext.INVOICE.IdIleBul(logicalref);
        if (entity == null)
            return entity;

        if (stlines)
            entity.STLINES = _periodContext.STLINE.FaturaReferansiIleBul(logicalref);
        if (stfiche)
            entity.STFICHE = _periodContext.STFICHE.FaturaReferansiIleBul(logicalref);
        if (paytrans)
            entity.PAYTRANS = _periodContext.PAYTRANS.ModulVeFisReferansiIleBul(MODULENR.Fatura, logicalref);

        // The account card and account line are loaded only when the invoice has a positive client
        // reference, even if their flags are set.
        if (entity.CLIENTREF > 0)
        {
            if (clcard)
                entity.CLCARD = _periodContext.FirmContext.CLCARD.IdIleBul(entity.CLIENTREF);
            // Of the account lines found for the invoice module and this reference, only the first
            // is attached.
            if (clfline)
                entity.CLFLINE = _periodContext.CLFLINE.FisIdIleBul(MODULENR.Fatura, logicalref).FirstOrDefault();
        }

        // The einvoice and earchive flags act only when the stored type matches: EFatura gets the
        // e-invoice detail, while EArsiv or CagriMerkezi get the e-archive detail.
        if (entity.EINVOICE == INVOICE_EINVOICE.EFatura)
        {
            if (einvoice)
                entity.EINVOICEDET = _periodContext.EINVOICEDET.FaturaReferansiIleBul(logicalref);
        }
        else if (entity.EINVOICE == INVOICE_EINVOICE.EArsiv || entity.EINVOICE == INVOICE_EINVOICE.CagriMerkezi)
        {
            if (earchive)
                entity.EARCHIVEDET = _periodContext.EARCHIVEDET.FaturaReferansiIleBul(logicalref);
        }

        return entity;
    }

    public void Ekle(LG_FFF_PP_INVOICE fatura, int? ldocnumRefFatura = null, int? ldocnumRefStokFisi = null)
    {
        Check.NotNull(fatura, nameof(fatura));
        try
        {
            _periodContext.Database.BeginTransaction();

            // Runs before the insert so that a switch to e-invoice and its new detail record are
            // saved with the invoice; it may also load the account card.
            CariHesabaGoreEFaturaDetayiAyarla(fatura);

            // Child rows are written after the invoice so they can take its LOGICALREF. The stock
            // fiche goes before the lines so each line can take the fiche reference, or 0 when
            // there is no fiche.
            _periodContext.INVOICE.Ekle(fatura, ldocnumRefFatura);
            if (fatura.STFICHE != null)
            {
                fatura.STFICHE.INVOICEREF = fatura.LOGICALREF;
                _periodContext.STFICHE.Ekle(fatura.STFICHE, ldocnumRefStokFisi);
            }

            if (fatura.STLINES != null)
                foreach (var satirItem in fatura.STLINES)
                {
                    satirItem.INVOICEREF = fatura.LOGICALREF;
                    satirItem.STFICHEREF = fatura.STFICHE?.LOGICALREF ?? 0;
                    _periodContext.STLINE.Ekle(satirItem);
                }

            if (fatura.CLFLINE != null)
            {
                fatura.CLFLINE.SOURCEFREF = fatura.LOGICALREF;
                _periodContext.CLFLINE.Ekle(fatura.CLFLINE);
            }

            if (fatura.EINVOICEDET != null)
            {
                // Overwrites the INVOICEREF that was set when the detail was created before the
                // insert.
                fatura.EINVOICEDET.INVOICEREF = fatura.LOGICALREF;
                fatura.EINVOICEDET.STFREF = fatura.STFICHE?.LOGICALREF ?? 0;
                _periodContext.EINVOICEDET.Ekle(fatura.EINVOICEDET);
            }

            if (fatura.EARCHIVEDET != null)
            {
                fatura.EARCHIVEDET.INVOICEREF = fatura.LOGICALREF;
                fatura.EARCHIVEDET.STFREF = fatura.STFICHE?.LOGICALREF ?? 0;
                _periodContext.EARCHIVEDET.Ekle(fatura.EARCHIVEDET);
            }

            if (fatura.PAYTRANS != null)
                foreach (var taksitItem in fatura.PAYTRANS)
                {
                    taksitItem.FICHEREF = fatura.LOGICALREF;
                    _periodContext.PAYTRANS.Ekle(taksitItem);
                }

            _periodContext.Database.CommitTransaction();
        }
        catch
        {
            // Any failure rolls back every insert made so far and rethrows the original exception;
            // EndTransaction then runs in both outcomes.
            _periodContext.Database.RollbackTransaction();
            throw;
        }
        finally
        {
            _periodContext.Database.EndTransaction();
        }
    }

    /// <summary>
    /// Turns an e-document invoice into an e-invoice when its account card accepts e-invoices. For
    /// example, take an EArsiv invoice whose card has ACCEPTEINV 1 and no existing e-invoice
    /// detail. It loses its e-archive detail, gets type EFatura, and takes the card's profile, or
    /// TicariFatura when that profile is Null.
    /// </summary>
    public void CariHesabaGoreEFaturaDetayiAyarla(LG_FFF_PP_INVOICE invoice)
    {
        Check.NotNull(invoice, nameof(invoice));
        if (invoice.EINVOICE == INVOICE_EINVOICE.Null) return; // Fatura E-Fatura değil

        if (invoice.CLIENTREF <= 0) return; // Cari hesap bağlantısı yok

        if (invoice.CLCARD == null) invoice.CLCARD = _periodContext.FirmContext.CLCARD.IdIleBul(invoice.CLIENTREF);
        if (invoice.CLCARD == null) return; // Geçersiz cari hesap bağlantısı

        if (invoice.CLCARD.ACCEPTEINV != 1 || invoice.EINVOICEDET != null) return; // E-Fatura alan cari değil veya E-Fatura detayı zaten oluşturulmuş

        invoice.EARCHIVEDET = null; // E-Arşiv Satışı iptal edilir

        invoice.EINVOICE = INVOICE_EINVOICE.EFatura;
        invoice.EINVOICETYP = INVOICE_EINVOICETYP.Seciniz;
        invoice.PROFILEID = invoice.CLCARD.PROFILEID;
        if (invoice.PROFILEID == INVOICE_PROFILEID.Null)
            invoice.PROFILEID = INVOICE_PROFILEID.TicariFatura;

        invoice.EINVOICEDET = new()
        {
            INVOICEREF = invoice.LOGICALREF,
            PROFILEID = invoice.PROFILEID,
            EINVOICETYP = invoice.EINVOICETYP,
        };
    }
}
