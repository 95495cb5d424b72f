/*
 * Reads and writes Logo invoices for one firm period. FaturaBul loads an invoice by reference and
 * attaches related records only when their flag is set; which e-document detail it can load
 * depends on the invoice's EINVOICE kind. Ekle opens its own transaction. It first lets
 * CariHesabaGoreEFaturaDetayiAyarla switch the invoice to an e-invoice when the customer accepts
 * e-invoices. It then inserts the invoice and each child, stamping every child with the invoice's
 * and stock slip's LOGICALREF. Any failure rolls the whole save back and is rethrown.
 */
using SOLRETOR.Logo.Models;
using System.Linq;

namespace SOLRETOR.Logo.Services
{
    /// <summary>
    /// Base Logo içindeki fatura bilgileri ile ilgili işlemleri gerçekleştirir.
    /// </summary>
    public class InvoiceService
    {
        private readonly PeriodContext _periodContext;

        /// <summary>
        /// <see cref="InvoiceService"/> sınıfı için yeni bir nesne oluşturur.
        /// </summary>
        /// <param name="periodContext"><see cref="PeriodContext"/> nesnesi</param>
        public InvoiceService(PeriodContext periodContext)
        {
            Check.NotNull(periodContext, nameof(periodContext));

            this._periodContext = periodContext;
        }

        #region Invoices

        /// <summary>
        /// Veritabanından fatura bilgilerini okur.
        /// </summary>
        /// <param name="logicalref">LOGICALREF</param>
        /// <param name="stlines">Faturanın stok kalemleri</param>
        /// <param name="stfiche">Faturanın stok fişi</param>
        /// <param name="clcard">Cari hesap kartı</param>
        /// <param name="clfline">Cari hesap kalemi</param>
        /// <param name="einvoice">e-Fatura detayı</param>
        /// <param name="earchive">e-Arşiv detayı</param>
        /// <param name="paytrans">Ödeme bilgisi</param>
        /// <returns><see cref="LG_FFF_PP_INVOICE"/></returns>
        public LG_FFF_PP_INVOICE FaturaBul(int logicalref,
            bool stlines = false,
            bool stfiche = false,
            bool clcard = false,
            bool clfline = false,
            bool einvoice = false,
            bool earchive = false,
            bool paytrans = false)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // An unknown reference returns null, and none of the optional loads run.
            var invoice = this._periodContext.INVOICE.IdIleBul(logicalref);
            if (invoice == null)
            {
                return null;
            }

            // Lines and the stock slip are both found by the invoice's reference, not by the
            // slip's.
            if (stlines)
            {
                invoice.STLINES = this._periodContext.STLINE
                    .FaturaReferansiIleBul(logicalref);
            }

            if (stfiche)
            {
                invoice.STFICHE = this._periodContext.STFICHE
                    .FaturaReferansiIleBul(logicalref);
            }

            // Payments are filtered by the Fatura module number together with this invoice's
            // reference.
            if (paytrans)
            {
                invoice.PAYTRANS = this._periodContext.PAYTRANS
                    .ModulVeFisReferansiIleBul(MODULENR.Fatura, logicalref);
            }

            // The customer card and customer line load only when CLIENTREF is above zero. With no
            // customer, both stay unset even if their flags are true.
            if (invoice.CLIENTREF > 0)
            {
                if (clcard)
                {
                    invoice.CLCARD = this._periodContext.FirmContext
                        .CLCARD.IdIleBul(invoice.CLIENTREF);
                }

                if (clfline)
                {
                    // Only the first customer line found for this invoice is attached.
                    invoice.CLFLINE = this._periodContext.CLFLINE
                        .FisIdIleBul(MODULENR.Fatura, logicalref)
                        .FirstOrDefault();
                }
            }

            // The e-invoice flag has effect only for EFatura invoices, and the e-archive flag only
            // for EArsivFatura and AlmaFaturasi. For any other kind, neither detail loads.
            switch (invoice.EINVOICE)
            {
                case INVOICE_EINVOICE.EFatura:
                    if (einvoice)
                    {
                        invoice.EINVOICEDET = this._periodContext.EINVOICEDET
                            .FaturaReferansiIleBul(logicalref);
                    }
                    break;
                case INVOICE_EINVOICE.EArsivFatura:
                case INVOICE_EINVOICE.AlmaFaturasi:
                    if (earchive)
                    {
                        invoice.EARCHIVEDET = this._periodContext.EARCHIVEDET
                            .FaturaReferansiIleBul(logicalref);
                    }
                    break;
            }

            return invoice;
        }

        /// <summary>
        /// Veritabanına fatura bilgilerini kayıt eder.
        /// </summary>
        /// <param name="fatura">Fatura bilgisi</param>
        /// <param name="ldocnumRefFatura">Al/Ver bilgisi referans kodu</param>
        /// <param name="ldocnumRefStokFisi">Stok fişi için Al/Ver bilgisi referans kodu</param>
        public void Ekle(LG_FFF_PP_INVOICE fatura,
            int? ldocnumRefFatura = null,
            int? ldocnumRefStokFisi = null)
        {
            Check.NotNull(fatura, nameof(fatura));

            try
            {
                // The transaction is opened here, unlike the stock slip service, which expects its
                // caller to hold one.
                this._periodContext.Database
                    .BeginTransaction();

                // This runs before the invoice insert so that a switched EINVOICE, EINVOICETYP and
                // PROFILEID are saved with the invoice row.
                CariHesabaGoreEFaturaDetayiAyarla(fatura);

                this._periodContext.INVOICE
                    .Ekle(fatura, ldocnumRefFatura);

                if (fatura.STFICHE != null)
                {
                    // The stock slip is linked to the invoice and inserted before the lines, so
                    // the lines can take its LOGICALREF. It goes directly through the period
                    // context's STFICHE table.
                    fatura.STFICHE.INVOICEREF = fatura.LOGICALREF;
                    this._periodContext.STFICHE
                        .Ekle(fatura.STFICHE, ldocnumRefStokFisi);
                }

                if (fatura.STLINES != null)
                {
                    foreach (var stline in fatura.STLINES)
                    {
                        stline.INVOICEREF = fatura.LOGICALREF;
                        // Without a stock slip, each line gets 0 as STFICHEREF. The e-invoice and
                        // e-archive details below get 0 as STFREF in the same way.
                        stline.STFICHEREF = fatura.STFICHE?.LOGICALREF ?? 0;
                        this._periodContext.STLINE
                            .Ekle(stline);
                    }
                }

                if (fatura.CLFLINE != null)
                {
                    fatura.CLFLINE.SOURCEFREF = fatura.LOGICALREF;
                    this._periodContext.CLFLINE
                        .Ekle(fatura.CLFLINE);
                }

                if (fatura.EINVOICEDET != null)
                {
                    // This overwrites the INVOICEREF that CariHesabaGoreEFaturaDetayiAyarla set
                    // before the invoice had its reference.
                    fatura.EINVOICEDET.INVOICEREF = fatura.LOGICALREF;
                    fatura.EINVOICEDET.STFREF = fatura.STFICHE?.LOGICALREF ?? 0;
                    this._periodContext.EINVOICEDET
                        .Ekle(fatura.EINVOICEDET);
                }

                if (fatura.EARCHIVEDET != null)
                {
                    fatura.EARCHIVEDET.INVOICEREF = fatura.LOGICALREF;
                    fatura.EARCHIVEDET.STFREF = fatura.STFICHE?.LOGICALREF ?? 0;
                    this._periodContext.EARCHIVEDET
                        .Ekle(fatura.EARCHIVEDET);
                }

                if (fatura.PAYTRANS != null)
                {
                    foreach (var paytrans in fatura.PAYTRANS)
                    {
                        // Each payment is tied to the invoice through FICHEREF.
                        paytrans.FICHEREF = fatura.LOGICALREF;
                        this._periodContext.PAYTRANS
                            .Ekle(paytrans);
                    }
                }

                this._periodContext.Database
                    .CommitTransaction();
            }
            catch
            {
                // The rollback undoes every insert above. A bare throw then keeps the original
                // exception and its stack trace.
                this._periodContext.Database
                    .RollbackTransaction();
                throw;
            }
            finally
            {
                // EndTransaction runs after either a commit or a rollback.
                this._periodContext.Database
                    .EndTransaction();
            }
        }

        #endregion Invoices

        /// <summary>
        /// Turns an invoice already marked as some e-document kind into an e-invoice when its
        /// customer card has ACCEPTEINV set to 1 and no e-invoice detail exists yet. Invoices with
        /// EINVOICE No, with no customer, with an unknown customer, or with an existing EINVOICEDET
        /// are left unchanged. For example, an EArsivFatura for an accepting customer becomes
        /// EFatura: its EARCHIVEDET is dropped, and a new detail takes the customer's profile, or
        /// TicariFatura when the customer's profile is Seciniz. A customer card loaded here stays
        /// attached to the invoice.
        /// </summary>
        public void CariHesabaGoreEFaturaDetayiAyarla(LG_FFF_PP_INVOICE invoice)
        {
            Check.NotNull(invoice, nameof(invoice));

            if (invoice.EINVOICE == INVOICE_EINVOICE.No)
            {
                return;
            }

            if (invoice.CLIENTREF <= 0)
            {
                return;
            }

            if (invoice.CLCARD == null)
            {
                invoice.CLCARD = this._periodContext.FirmContext.CLCARD.IdIleBul(invoice.CLIENTREF);
            }

            if (invoice.CLCARD == null)
            {
                return;
            }

            if (invoice.CLCARD.ACCEPTEINV != 1 ||
                invoice.EINVOICEDET != null)
            {
                return;
            }

            invoice.EARCHIVEDET = null;
            invoice.EINVOICE = INVOICE_EINVOICE.EFatura;
            invoice.EINVOICETYP = INVOICE_EINVOICETYP.Seciniz;
            invoice.PROFILEID = invoice.CLCARD.PROFILEID;
            if (invoice.PROFILEID == INVOICE_PROFILEID.Seciniz)
            {
                invoice.PROFILEID = INVOICE_PROFILEID.TicariFatura;
            }

            invoice.EINVOICEDET = new LG_FFF_PP_EINVOICEDET
            {
                INVOICEREF = invoice.LOGICALREF,
                PROFILEID = invoice.PROFILEID,
                EINVOICETYP = invoice.EINVOICETYP
            };
        }
    }
}
