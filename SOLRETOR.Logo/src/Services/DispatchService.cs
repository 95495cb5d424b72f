/*
 * Reads and writes Logo stock slips (STFICHE) for one firm period. StokFisiBul loads a slip by its
 * reference and, only for the flags that are set, attaches related records from the period, firm
 * and system tables. Ekle first validates the slip: it needs an open transaction, carrier or
 * driver details, a date inside the financial period, and correct lot data for lot-tracked items.
 * It then inserts the slip, its lines, their lot movements and the e-document and detail records.
 * Inserts run parent first, because each child is stamped with its parent's LOGICALREF after the
 * parent's insert.
 */
using SOLRETOR.Logo.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace SOLRETOR.Logo.Services
{
    /// <summary>
    /// Base Logo içindeki stok fişlerini ile ilgili işlemleri gerçekleştirir.
    /// </summary>
    public class DispatchService
    {
        /// <summary>
        /// Firm-level context taken from the period context. Ekle uses it for the item cards, the
        /// financial period lookup and the item unit assignments.
        /// </summary>
        private readonly FirmContext _firmContext;
        private readonly PeriodContext _periodContext;

        /// <summary>
        /// <see cref="DispatchService"/> sınıfı için yeni bir nesne oluşturur.
        /// </summary>
        /// <param name="periodContext"><see cref="PeriodContext"/> nesnesi</param>
        public DispatchService(PeriodContext periodContext)
        {
            // Checked before the next line reads periodContext.FirmContext.
            Check.NotNull(periodContext, nameof(periodContext));

            this._firmContext = periodContext.FirmContext;
            this._periodContext = periodContext;
        }

        #region Dispatch

        /// <summary>
        /// Veritabanında referans kullanarak stok fişi bilgilerini okur.
        /// </summary>
        /// <param name="logicalref">LOGICALREF</param>
        /// <param name="clcard">Cari hesap kartı</param>
        /// <param name="shipinfo">Sevkiyat bilgisi</param>
        /// <param name="stlines">Stok fişi kalemleri</param>
        /// <param name="stlinesItem">Malzeme</param>
        /// <param name="stlinesUnit">Birim</param>
        /// <param name="einvoicedet">e-Fatura detayı</param>
        /// <param name="shpagent">Taşıyıcı</param>
        /// <returns><see cref="LG_FFF_PP_STFICHE"/> nesnesi</returns>
        public LG_FFF_PP_STFICHE StokFisiBul(int logicalref,
            bool clcard = false,
            bool shipinfo = false,
            bool stlines = false,
            bool stlinesItem = false,
            bool stlinesUnit = false,
            bool einvoicedet = false,
            bool shpagent = false)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // An unknown reference gives null rather than an exception, and none of the optional
            // loads run.
            var stficheTable = this._periodContext.STFICHE.IdIleBul(logicalref);
            if (stficheTable == null)
            {
                return null;
            }

            // A CLIENTREF of zero or less means no customer, so the lookup is skipped even when
            // clcard is true and CLCARD keeps whatever it held.
            if (clcard && stficheTable.CLIENTREF > 0)
            {
                stficheTable.CLCARD = this._periodContext.FirmContext
                    .CLCARD.IdIleBul(stficheTable.CLIENTREF);
            }

            // The same rule applies to the shipping info: a SHIPINFOREF of zero or less skips the
            // lookup.
            if (shipinfo && stficheTable.SHIPINFOREF > 0)
            {
                stficheTable.SHIPINFO = this._periodContext.FirmContext
                    .SHIPINFO.IdIleBul(stficheTable.SHIPINFOREF);
            }

            if (stlines)
            {
                // Lines are found through the slip's own LOGICALREF.
                stficheTable.STLINES = this._periodContext.STLINE
                    .StokFisiReferansiIleBul(stficheTable.LOGICALREF);
            }

            // Item and unit loading works on STLINES whether the stlines flag loaded it or it was
            // already set. When stlines is false and STLINES is null, stlinesItem and stlinesUnit
            // have no effect.
            if (stficheTable.STLINES != null &&
                (stlinesItem || stlinesUnit))
            {
                foreach (var stlinesTable in stficheTable.STLINES)
                {
                    // Lines of type Masraf, Hizmet and Indirim get no item lookup. Every other
                    // line type does.
                    if (stlinesItem &&
                        stlinesTable.LINETYPE != STLINE_LINETYPE.Masraf &&
                        stlinesTable.LINETYPE != STLINE_LINETYPE.Hizmet &&
                        stlinesTable.LINETYPE != STLINE_LINETYPE.Indirim)
                    {
                        stlinesTable.ITEM = this._periodContext.FirmContext
                            .ITEMS.IdIleBul(stlinesTable.STOCKREF);
                    }

                    // The unit is looked up for every line type, from UOMREF in the firm's
                    // UNITSETL table.
                    if (stlinesUnit)
                    {
                        stlinesTable.UNIT = this._periodContext.FirmContext
                            .UNITSETL.IdIleBul(stlinesTable.UOMREF);
                    }
                }
            }

            if (einvoicedet)
            {
                stficheTable.EINVOICEDET = this._periodContext.EINVOICEDET
                    .StokFisiReferansiIleBul(stficheTable.LOGICALREF);
            }

            // The carrier is found by code rather than by reference, and through LogoContext
            // rather than the firm context. A blank or whitespace code skips it.
            if (shpagent && !string.IsNullOrWhiteSpace(stficheTable.SHPAGNCOD))
            {
                stficheTable.SHPAGENT = this._periodContext.LogoContext
                    .SHPAGENT.KodIleBul(stficheTable.SHPAGNCOD);
            }

            return stficheTable;
        }

        /// <summary>
        /// Stok fişi bilgilerini kayıt eder.
        /// </summary>
        /// <param name="stfiche">Stok fişi nesnesi</param>
        /// <param name="ldocnumRef">Al/Ver bilgisi referans kodu</param>
        public void Ekle(LG_FFF_PP_STFICHE stfiche, int? ldocnumRef = null)
        {
            Check.NotNull(stfiche, nameof(stfiche));
            Check.Reference(ldocnumRef, nameof(ldocnumRef));

            // Ekle never opens a transaction itself. The many inserts below depend on the caller's
            // transaction to commit or roll back together.
            if (this._periodContext.Database.HasTransaction == false)
            {
                throw new InvalidOperationException("Transaction olmadan kayıt yapılamaz");
            }

            // An e-invoice detail needs either a carrier code or all four driver fields: name,
            // surname, TC number and plate. When SHPAGNCOD is set, the driver fields are not
            // checked. For example, an empty SHPAGNCOD with a blank PLATENUM1 throws.
            if (stfiche.EINVOICEDET != null &&
                string.IsNullOrWhiteSpace(stfiche.SHPAGNCOD))
            {
                if (string.IsNullOrWhiteSpace(stfiche.EINVOICEDET.DRIVERNAME1) ||
                    string.IsNullOrWhiteSpace(stfiche.EINVOICEDET.DRIVERSURNAME1) ||
                    string.IsNullOrWhiteSpace(stfiche.EINVOICEDET.DRIVERTCKNO1) ||
                    string.IsNullOrWhiteSpace(stfiche.EINVOICEDET.PLATENUM1))
                {
                    throw new InvalidOperationException("Taşıyıcı Kodu veya Sürücü Adı, Sürücü Soyadı, Sürücü TC, Plaka gereklidir");
                }
            }

            // The same carrier-or-driver rule applies to the e-archive detail.
            if (stfiche.EARCHIVEDET != null &&
                string.IsNullOrWhiteSpace(stfiche.SHPAGNCOD))
            {
                if (string.IsNullOrWhiteSpace(stfiche.EARCHIVEDET.DRIVERNAME1) ||
                    string.IsNullOrWhiteSpace(stfiche.EARCHIVEDET.DRIVERSURNAME1) ||
                    string.IsNullOrWhiteSpace(stfiche.EARCHIVEDET.DRIVERTCKNO1) ||
                    string.IsNullOrWhiteSpace(stfiche.EARCHIVEDET.PLATENUM1))
                {
                    throw new InvalidOperationException("Taşıyıcı Kodu veya Sürücü Adı, Sürücü Soyadı, Sürücü TC, Plaka gereklidir");
                }
            }

            // The financial period is found in the system-wide LogoContext by the context's firm
            // and period numbers.
            var capiperiod = this._firmContext.LogoContext
                .CAPIPERIOD.FirmaVeDonemNoIleBul(this._periodContext.FirmNumber, this._periodContext.PeriodNumber);
            if (capiperiod == null)
            {
                throw new InvalidOperationException(
                    $"Dönem bulunamadı. Firma No: {this._periodContext.FirmNumber}. Dönem No: {this._periodContext.PeriodNumber}");
            }

            // Both bounds are inclusive, so a slip dated exactly on BEGDATE or ENDDATE is
            // accepted.
            if (stfiche.DATE_ < capiperiod.BEGDATE ||
                stfiche.DATE_ > capiperiod.ENDDATE)
            {
                throw new InvalidOperationException(
                    $"Fiş tarihi mali dönem içinde olmalıdır. Fiş Tarihi: {stfiche.DATE_}. Başlangıç: {capiperiod.BEGDATE}. Bitiş: {capiperiod.ENDDATE}");
            }

            // Every line is validated before anything is inserted, so one bad line throws before
            // any row is written.
            foreach (var stline in stfiche.STLINES)
            {
                // Only Malzeme, Promosyon and Depozito lines are checked against an item card.
                // Other line types pass without checks.
                if (stline.LINETYPE == STLINE_LINETYPE.Malzeme ||
                    stline.LINETYPE == STLINE_LINETYPE.Promosyon ||
                    stline.LINETYPE == STLINE_LINETYPE.Depozito)
                {
                    var item = this._firmContext.ITEMS.IdIleBul(stline.STOCKREF);
                    if (item == null)
                    {
                        throw new InvalidOperationException($"{stline.STOCKREF} referansı ile bir malzeme bulunamadı");
                    }

                    // The lot checks run only for items tracked by lot number. Other track types
                    // skip them.
                    if (item.TRACKTYPE == ITEMS_TRACKTYPE.LotNumarasi)
                    {
                        // The line amount must equal the sum of its lot amounts within 1e-8, which
                        // absorbs floating-point rounding. For example, a line of 10 with lots of
                        // 4 and 6 passes, while lots of 4 and 5.5 throw. A non-zero line with no
                        // lots also throws.
                        if (Math.Abs(stline.AMOUNT - stline.SLTRANS
                            .Sum(x => x.AMOUNT)) > 0.00_000_001d)
                        {
                            throw new InvalidOperationException($"{item.CODE} kodlu malzeme için seri/lot miktarı hatalı");
                        }

                        // Every lot movement must use the line's unit.
                        if (stline.SLTRANS.Any(x => x.UOMREF != stline.UOMREF))
                        {
                            throw new InvalidOperationException($"{item.CODE} kodlu malzeme için seri/lot birimi hatalı");
                        }

                        // Every lot movement must use the line's warehouse: INVENNO must match the
                        // line's SOURCEINDEX.
                        if (stline.SLTRANS.Any(x => x.INVENNO != stline.SOURCEINDEX))
                        {
                            throw new InvalidOperationException($"{item.CODE} kodlu malzeme için seri/lot ambarı hatalı");
                        }

                        foreach (var sltrans in stline.SLTRANS)
                        {
                            // Only outgoing movements (Cikis or AmbardanCikis) draw on an earlier
                            // entry lot. Incoming lots skip these checks.
                            if (sltrans.IOCODE == IOCODE.Cikis ||
                                sltrans.IOCODE == IOCODE.AmbardanCikis)
                            {
                                // INSLTRANSREF names the entry lot movement that this output
                                // consumes.
                                var sltransGirisKaydi = this._periodContext.SLTRANS.IdIleBul(sltrans.INSLTRANSREF);
                                if (sltransGirisKaydi == null)
                                {
                                    throw new InvalidOperationException(
                                        $"Seri/Lot giriş hareketi bulunamadı. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }

                                // Converts the outgoing lot amounts in this slip that draw on the
                                // same entry record into its unit and adds them up before comparing
                                // the total with the remaining amount. For
                                // example, amount 2 with UINFO1 1 and UINFO2 12 gives 24.
                                var inamount = stfiche.GirisHareketindenCikanMiktar(sltrans.INSLTRANSREF);
                                // The comparison uses the total drawn across the whole slip. For
                                // example, two lines each taking 3 from an entry with REMAMOUNT 5
                                // fail together (6 > 5), even though each would fit alone.
                                if (sltransGirisKaydi.REMAMOUNT < inamount)
                                {
                                    throw new InvalidOperationException(
                                        $"Kullanılan seri/lot miktarı kalan miktarı aşıyor. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }

                                // The stock line that created the entry is loaded so full
                                // date-times can be compared. An output dated before its entry is
                                // refused; an equal time is allowed.
                                var sltransGirisHareketi = this._periodContext.STLINE.IdIleBul(sltransGirisKaydi.STTRANSREF);
                                if (sltransGirisHareketi.TamTarih() > stline.TamTarih())
                                {
                                    throw new InvalidOperationException(
                                        $"Kullanılan fiş tarihi giriş seri/lot hareketinden daha önce olamaz. Malzeme: {item.CODE}. INSLTRANSREF: {sltrans.INSLTRANSREF}");
                                }
                            }
                        }
                    }
                }
            }

            // TEXTINC is 1 when a detail record (DetayliBilgi) will be written below and 0
            // otherwise. It is set before the insert so it is stored with the slip row.
            stfiche.TEXTINC = (short)(stfiche.DetayliBilgi == null ? 0 : 1);
            // The slip is inserted first so its LOGICALREF can be stamped on the lines, lots and
            // detail records that follow.
            this._periodContext.STFICHE.Ekle(stfiche, ldocnumRef);

            foreach (var stline in stfiche.STLINES)
            {
                stline.STFICHEREF = stfiche.LOGICALREF;
                this._periodContext.STLINE.Ekle(stline);

                // On a warehouse slip (AmbarFisi), each incoming line is paired with the outgoing
                // line that shares its GUID and STFICHELNNO. Other slips and other lines get null.
                // The partner's references used below are filled in only once that outgoing line
                // has passed through this loop.
                var stlineAmbarCikis = stfiche.TRCODE == STFICHE_TRCODE.AmbarFisi &&
                    stline.IOCODE == IOCODE.AmbardanGiris
                        ? stfiche.STLINES.FirstOrDefault(x => x.IOCODE == IOCODE.AmbardanCikis &&
                                                              x.GUID == stline.GUID &&
                                                              x.STFICHELNNO == stline.STFICHELNNO)
                        : null;

                for (int i = 0; i < stline.SLTRANS.Count; i++)
                {
                    var sltrans = stline.SLTRANS[i];

                    // Lots are paired by position: the i-th incoming lot takes the i-th lot of the
                    // partner outgoing line.
                    var sltransAmbarCikis = stlineAmbarCikis?.SLTRANS[i];

                    sltrans.STFICHEREF = stfiche.LOGICALREF;
                    sltrans.STTRANSREF = stline.LOGICALREF;

                    // An incoming lot in a warehouse transfer points back to the outgoing lot and
                    // its line, and copies that lot's INSLAMOUNT.
                    if (sltransAmbarCikis != null)
                    {
                        sltrans.INTRANSREF = sltransAmbarCikis.STTRANSREF;
                        sltrans.INSLTRANSREF = sltransAmbarCikis.LOGICALREF;
                        sltrans.INSLAMOUNT = sltransAmbarCikis.INSLAMOUNT;
                    }

                    // For outgoing lots, INSLAMOUNT is recomputed from MAINAMOUNT using the
                    // ITMUNITA row for the entry lot's item and unit. This replaces any value set
                    // above.
                    if (sltrans.IOCODE == IOCODE.Cikis ||
                        sltrans.IOCODE == IOCODE.AmbardanCikis)
                    {
                        var sltransGiris = this._periodContext.SLTRANS.IdIleBul(sltrans.INSLTRANSREF);
                        var itmunita = this._firmContext.ITMUNITA.MalzemeVeBirimIdIleBul(sltransGiris.ITEMREF, sltransGiris.UOMREF);
                        sltrans.INSLAMOUNT = itmunita.AltBirimMiktariniHesapla(sltrans.MAINAMOUNT);
                    }

                    this._periodContext.SLTRANS.Ekle(sltrans);
                }
            }

            // The e-archive detail, the e-invoice detail and the PERDOC detail are inserted last.
            // Each is tied to the slip through STFREF or INFOREF.
            if (stfiche.EARCHIVEDET != null)
            {
                stfiche.EARCHIVEDET.STFREF = stfiche.LOGICALREF;
                this._periodContext.EARCHIVEDET.Ekle(stfiche.EARCHIVEDET);
            }

            if (stfiche.EINVOICEDET != null)
            {
                stfiche.EINVOICEDET.STFREF = stfiche.LOGICALREF;
                this._periodContext.EINVOICEDET.Ekle(stfiche.EINVOICEDET);
            }

            if (stfiche.DetayliBilgi != null)
            {
                stfiche.DetayliBilgi.INFOREF = stfiche.LOGICALREF;
                this._periodContext.PERDOC.Ekle(stfiche.DetayliBilgi);
            }
        }

        #endregion Dispatch
    }
}
