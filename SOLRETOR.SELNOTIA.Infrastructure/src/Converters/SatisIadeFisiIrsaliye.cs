/*
 * Builds a warehouse-entry stock slip from a sales-return slip and its parameters. It fills the
 * header from the slip, then sets e-despatch and e-invoice or e-archive details according to the
 * company, customer and system settings. When the system setting asks for it, it also attaches an
 * invoice and, for a positive client reference, a client ledger line. It then adds one stock line
 * per slip line, each with its serial and lot transactions. The order matters because the lines
 * copy TRCODE, DATE_, FTIME, CLIENTREF, BILLED and AFFECTRISK from the header, and BILLED is only
 * set once the invoice step has run.
 */
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

public static class SatisIadeFisiIrsaliye
{
    public static LG_FFF_PP_STFICHE IrsaliyeOlustur(SatisIadeFisiIrsaliyeOlusturParametreler parametreler)
    {
        SatisIadeFisi fis = parametreler.Fis;

        bool firmaEIrsaliyeMukellefi = parametreler.SistemParametreleri.FirmaEIrsaliyeMukellefi;

        bool firmaEFaturaMukellefi = parametreler.SistemParametreleri.FirmaEFaturaMukellefi;

        // The clock is read once, so the header, invoice and ledger line share one creation,
        // shipping and document timestamp instead of values that drift apart by milliseconds.
        DateTime simdi = DateTime.Now;

        // A company that is e-despatch obliged gets the current date and time on the slip, not the
        // slip's own date: a slip dated yesterday is stamped now.
        DateTime fisTarihi = firmaEIrsaliyeMukellefi ? simdi : fis.FisTarihi;

        // The invoice date follows the same rule under e-invoice obligation, so the slip and
        // invoice dates can differ when only one of the two flags is set.
        DateTime faturaTarihi = firmaEFaturaMukellefi ? simdi : fis.FisTarihi;

        // Only PerakendeSatis gives a sales despatch code; every other type gives a return
        // despatch. TOTALDISCOUNTED removes only the non-additional discounts, so gross 100 with
        // total discount 15, of which 5 is additional, gives 100 - (15 - 5) = 90. The foreign net
        // amount goes to REPORTNET when the general currency is the reporting currency, and to
        // TRNET otherwise, and the other field gets 0. Missing optional ids become 0.
        LG_FFF_PP_STFICHE irsaliye = new()
        {
            GRPCODE = STFICHE_GRPCODE.Sales,
            TRCODE = fis.Tur == SatisIadeFisiTur.PerakendeSatis ? STFICHE_TRCODE.SalesIrsaliyesi : STFICHE_TRCODE.Returned_Irsaliyesi,
            IOCODE = IOCODE.WarehouseEntry,
            FICHENO = fis.FisNo,
            DATE_ = fisTarihi.Date,
            FTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
            DOCODE = fis.BelgeNo,
            SPECODE = fis.OzelKod,
            CLIENTREF = fis.CariId,
            RECVREF = fis.SevkiyatHesabiId ?? 0,
            BRANCH = fis.IsyeriNo,
            SOURCEINDEX = fis.AmbarNo,
            SOURCECOSTGRP = fis.AmbarNo,
            ADDDISCOUNTS = fis.ToplamEkIndirim,
            TOTALDISCOUNTS = fis.ToplamIndirim,
            TOTALDISCOUNTED = fis.BrutTutar - (fis.ToplamIndirim - fis.ToplamEkIndirim),
            TOTALVAT = fis.ToplamKdv,
            GROSSTOTAL = fis.BrutTutar,
            NETTOTAL = fis.NetTutar,
            GENEXP1 = fis.GenelAciklama1,
            GENEXP2 = fis.GenelAciklama2,
            GENEXP3 = fis.GenelAciklama3,
            GENEXP4 = fis.GenelAciklama4,
            GENEXP5 = fis.GenelAciklama5,
            GENEXP6 = fis.GenelAciklama6,
            PAYDEFREF = fis.OdemeTahsilatPlaniId ?? 0,
            SALESMANREF = fis.SatisElemaniId ?? 0,
            GENEXCTYP = (short)fis.DovizTuruGenel,
            LINEEXCTYP = (short)fis.DovizTuruSatirlar,
            TRADINGGRP = fis.TicariIslemGrubuKodu,
            SHIPINFOREF = fis.SevkiyatAdresiId ?? 0,
            TRCURR = fis.DovizTuru.Cast<CURTYPE>(),
            TRRATE = fis.DovizKuru,
            TRNET = fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? 0 : fis.NetTutarDoviz,
            AFFECTRISK = 0,
            REPORTRATE = fis.DovizKuruRaporlama,
            REPORTNET = fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? fis.NetTutarDoviz : 0,
            DISPSTATUS = 1,
            SHIPDATE = simdi.Date,
            SHIPTIME = simdi.TimeOfDay.ToLogoInt32(),
            GUID = Guid.NewGuid().ToString().ToUpper(),
            DOCDATE = simdi.Date,
            DOCTIME = simdi.TimeOfDay.ToLogoInt32(),
            SHPAGNCOD = fis.TasiyiciKodu,
            CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo,
            CAPIBLOCK_CREADEDDATE = simdi,
            CAPIBLOCK_CREATEDHOUR = (short)simdi.Hour,
            CAPIBLOCK_CREATEDMIN = (short)simdi.Minute,
            CAPIBLOCK_CREATEDSEC = (short)simdi.Second,
            RECSTATUS = 1
        };

        // The e-document block runs in two cases: no invoice is created and the company is
        // e-despatch obliged, or an invoice is created and the company is e-invoice obliged. In
        // every other combination EDESPATCH, PROFILEID and EINVOICE keep the values the model
        // starts with.
        if ((!parametreler.SistemParametreleri.SatisIadeFisiIslendigindeFaturaOlustur && firmaEIrsaliyeMukellefi) ||
            (parametreler.SistemParametreleri.SatisIadeFisiIslendigindeFaturaOlustur && firmaEFaturaMukellefi))
        {
            // In the invoice case this can still be 1, but the invoice step below resets it to 0,
            // because that path requires e-invoice obligation.
            irsaliye.EDESPATCH = firmaEIrsaliyeMukellefi ? (short)1 : (short)0;
            irsaliye.PROFILEID = parametreler.Cari.PROFILEIDDESP;

            // A customer who is an e-invoice taxpayer gets an e-invoice detail that carries the
            // customer's PROFILEID. Otherwise the slip becomes e-archive. Both details carry the
            // same driver, plate and trailer data.
            if (parametreler.CariEFaturaMukellefi)
            {
                irsaliye.EINVOICE = INVOICE_EINVOICE.Yes;
                irsaliye.EINVOICEDET = new LG_FFF_PP_EINVOICEDET()
                {
                    PROFILEID = parametreler.Cari.PROFILEID,
                    DRIVERNAME1 = fis.SurucuAd,
                    DRIVERSURNAME1 = fis.SurucuSoyad,
                    DRIVERTCKNO1 = fis.SurucuTCNo,
                    PLATENUM1 = fis.Plaka,
                    CHASSISNUM1 = fis.DorseNo
                };
            }
            else
            {
                irsaliye.EINVOICE = INVOICE_EINVOICE.EArchive;
                irsaliye.EARCHIVEDET = new LG_FFF_PP_EARCHIVEDET()
                {
                    DRIVERNAME1 = fis.SurucuAd,
                    DRIVERSURNAME1 = fis.SurucuSoyad,
                    DRIVERTCKNO1 = fis.SurucuTCNo,
                    PLATENUM1 = fis.Plaka,
                    CHASSISNUM1 = fis.DorseNo
                };
            }
        }

        // The invoice repeats the header's amounts and references. It is built after the
        // e-document block so that it can copy EINVOICE and AFFECTRISK, which is 0, from the slip.
        if (parametreler.SistemParametreleri.SatisIadeFisiIslendigindeFaturaOlustur)
        {
            LG_FFF_PP_INVOICE fatura = new()
            {
                GRPCODE = INVOICE_GRPCODE.Sales,
                TRCODE = fis.Tur == SatisIadeFisiTur.PerakendeSatis ? INVOICE_TRCODE.Sales : INVOICE_TRCODE.SalesReturned,
                FICHENO = fis.FisNo,
                DATE_ = faturaTarihi.Date,
                TIME_ = faturaTarihi.TimeOfDay.ToLogoInt32(),
                DOCODE = fis.BelgeNo,
                SPECODE = fis.OzelKod,
                CLIENTREF = fis.CariId,
                RECVREF = fis.SevkiyatHesabiId ?? 0,
                BRANCH = fis.IsyeriNo,
                SOURCEINDEX = fis.AmbarNo,
                SOURCECOSTGRP = fis.AmbarNo,
                ENTEGSET = 247,
                ADDDISCOUNTS = fis.ToplamEkIndirim,
                TOTALDISCOUNTS = fis.ToplamIndirim,
                TOTALDISCOUNTED = fis.BrutTutar - (fis.ToplamIndirim - fis.ToplamEkIndirim),
                TOTALVAT = fis.ToplamKdv,
                GROSSTOTAL = fis.BrutTutar,
                NETTOTAL = fis.NetTutar,
                GENEXP1 = fis.GenelAciklama1,
                GENEXP2 = fis.GenelAciklama2,
                GENEXP3 = fis.GenelAciklama3,
                GENEXP4 = fis.GenelAciklama4,
                GENEXP5 = fis.GenelAciklama5,
                GENEXP6 = fis.GenelAciklama6,
                PAYDEFREF = fis.OdemeTahsilatPlaniId ?? 0,
                SALESMANREF = fis.SatisElemaniId ?? 0,
                GENEXCTYP = (short)fis.DovizTuruGenel,
                LINEEXCTYP = (short)fis.DovizTuruSatirlar,
                TRADINGGRP = fis.TicariIslemGrubuKodu,
                SHIPINFOREF = fis.SevkiyatAdresiId ?? 0,
                TRCURR = (short)fis.DovizTuru,
                TRRATE = fis.DovizKuru,
                TRNET = fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? 0 : fis.NetTutarDoviz,
                AFFECTRISK = irsaliye.AFFECTRISK,
                REPORTRATE = fis.DovizKuruRaporlama,
                REPORTNET = fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? fis.NetTutarDoviz : 0,
                GUID = Guid.NewGuid().ToString().ToUpper(),
                DOCDATE = simdi.Date,
                SHPAGNCOD = fis.TasiyiciKodu,
                CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo,
                CAPIBLOCK_CREADEDDATE = simdi,
                CAPIBLOCK_CREATEDHOUR = (short)simdi.Hour,
                CAPIBLOCK_CREATEDMIN = (short)simdi.Minute,
                CAPIBLOCK_CREATEDSEC = (short)simdi.Second,
                RECSTATUS = 1,
                EINVOICE = irsaliye.EINVOICE,
                PROFILEID = parametreler.Cari.PROFILEID
            };

            // Under e-invoice obligation the despatch flag is cleared and INSTEADOFDESP is set on
            // the invoice, so only one of the two carries the e-document role.
            if (firmaEFaturaMukellefi)
            {
                irsaliye.EDESPATCH = 0;
                fatura.INSTEADOFDESP = 1;
            }

            // These must be set before the line loop, because every stock line copies BILLED from
            // the header.
            irsaliye.BILLED = 1;
            irsaliye.FICHECNT = 1;
            irsaliye.INVOICE = fatura;

            // The ledger line is skipped when there is no positive client reference. It takes its
            // amount, currency fields, document date and time from the invoice, and takes MONTH_
            // and YEAR_ from the invoice date.
            if (fatura.CLIENTREF > 0)
            {
                fatura.CLFLINE = new LG_FFF_PP_CLFLINE()
                {
                    CLIENTREF = fatura.CLIENTREF,
                    DATE_ = fatura.DATE_,
                    DEPARTMENT = 0,
                    BRANCH = fatura.BRANCH,
                    MODULENR = MODULENR.Invoice,
                    TRCODE = fis.Tur == SatisIadeFisiTur.PerakendeSatis ? CLFLINE_TRCODE.Sales : CLFLINE_TRCODE.SalesReturned,
                    TRANNO = fatura.FICHENO,
                    SIGN = 1,
                    AMOUNT = fatura.NETTOTAL,
                    TRCURR = fatura.TRCURR,
                    TRRATE = fatura.TRRATE,
                    TRNET = fatura.TRNET,
                    REPORTRATE = fatura.REPORTRATE,
                    CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo,
                    CAPIBLOCK_CREADEDDATE = simdi,
                    CAPIBLOCK_CREATEDHOUR = (short)simdi.Hour,
                    CAPIBLOCK_CREATEDMIN = (short)simdi.Minute,
                    CAPIBLOCK_CREATEDSEC = (short)simdi.Second,
                    RECSTATUS = 1,
                    LINEEXCTYP = fatura.LINEEXCTYP,
                    MONTH_ = (short)fatura.DATE_.Month,
                    YEAR_ = (short)fatura.DATE_.Year,
                    DOCDATE = fatura.DATE_,
                    FTIME = fatura.TIME_,
                    GUID = Guid.NewGuid().ToString().ToUpper()
                };
            }
        }

        // The line list is replaced with a new empty list, so the loop below holds the only stock
        // lines on the slip.
        irsaliye.STLINES = [];

        for (int iSatirIndex = 0; iSatirIndex < fis.Satirlar.Count; iSatirIndex++)
        {
            SatisIadeFisSatiri satir = fis.Satirlar[iSatirIndex];

            // VATINC is 1 only for retail sales. RETCOSTTYPE is Parent only when a positive source
            // despatch line id exists, and that id also goes into SOURCELINK. The extra fields
            // record MODULENR 9 without an invoice and 4 with one, and TEXTFLDS2 formats the
            // source invoice date as dd.MM.yyyy, or is empty when that date is null.
            LG_FFF_PP_STLINE stLine = new()
            {
                ORDFICHEREF = 0,
                ORDTRANSREF = 0,
                STOCKREF = satir.UrunId,
                LINETYPE = satir.Tur.Cast<STLINE_LINETYPE>(),
                TRCODE = (short)irsaliye.TRCODE,
                DATE_ = irsaliye.DATE_,
                FTIME = irsaliye.FTIME,
                GLOBTRANS = satir.FisAltSatiri ? STLINE_GLOBTRANS.Global : STLINE_GLOBTRANS.NonGlobal,
                IOCODE = IOCODE.Entry,
                STFICHELNNO = satir.SiraNo,
                INVOICELNNO = satir.SiraNo,
                CLIENTREF = irsaliye.CLIENTREF,
                AMOUNT = satir.Miktar,
                PRICE = satir.BirimFiyat,
                TOTAL = satir.Tutar,
                DISCPER = satir.Oran,
                DISTCOST = satir.DagitilanMaliyetTutari,
                DISTDISC = satir.DagitilanIndirimTutari,
                DISTEXP = 0,
                TRCURR = satir.DovizTuru.Cast<CURTYPE>(),
                TRRATE = satir.DovizKuru,
                REPORTRATE = satir.DovizKuruRaporlama,
                UOMREF = satir.BirimId,
                USREF = satir.BirimSetiId,
                UINFO1 = satir.Carpan1,
                UINFO2 = satir.Carpan2,
                VATINC = (short)(fis.Tur == SatisIadeFisiTur.PerakendeSatis ? 1 : 0),
                VAT = satir.KdvOrani,
                VATAMNT = satir.KdvTutari,
                VATMATRAH = satir.KdvMatrahi,
                BILLED = irsaliye.BILLED,
                SOURCEINDEX = satir.AmbarNo,
                LINENET = satir.NetTutar,
                MONTH_ = (short)irsaliye.DATE_.Month,
                YEAR_ = (short)irsaliye.DATE_.Year,
                OUTPUTIDCODE = satir.GirisIzlemeNumarasi,
                SPECODE = satir.HareketOzelKodu,
                SPECODE2 = satir.HareketOzelKodu2,
                VARIANTREF = satir.VaryantId ?? 0,
                AFFECTRISK = irsaliye.AFFECTRISK,
                LINEEXP = satir.SatirAciklamasi,
                SALESMANREF = satir.SatisElemaniId ?? 0,
                RETCOSTTYPE = (satir.KaynakIrsaliyeSatiriERPId ?? 0) > 0 ? STLINE_RETCOSTTYPE.Parent : STLINE_RETCOSTTYPE.None,
                SOURCELINK = satir.KaynakIrsaliyeSatiriERPId ?? 0,
                GUID = Guid.NewGuid().ToString().ToUpper(),

                DEFNFLDSTRANV = new LG_FFF_PP_DEFNFLDSTRANV()
                {
                    MODULENR = (short)(irsaliye.INVOICE == null ? 9 : 4),
                    LEVEL_ = 1,
                    TEXTFLDS1 = satir.KaynakFaturaNo,
                    TEXTFLDS2 = satir.KaynakFaturaTarihi?.ToString("dd.MM.yyyy") ?? string.Empty
                }
            };

            // LINENR comes from the list index, not a running counter, so skipped entries leave
            // gaps: keeping entries 0 and 2 gives LINENR 1 and 3.
            for (int iSeriLotIndex = 0; iSeriLotIndex < satir.SeriLotlar.Count; iSeriLotIndex++)
            {
                SatisIadeFisSatiriSeriLot seri = satir.SeriLotlar[iSeriLotIndex];

                // An entry with both a zero serial/lot id and a zero location id is skipped.
                if (seri.SeriLotId != 0 || seri.ERPStokYeriId != 0)
                {
                    // The base quantity is quantity / Carpan1 * Carpan2: 6 units with Carpan1 2
                    // and Carpan2 1 give 3. The date, direction, warehouse and slip type come from
                    // the stock line.
                    LG_FFF_PP_SLTRANS slTran = new()
                    {
                        LINENR = (short)(iSeriLotIndex + 1),
                        ITEMREF = seri.MalzemeId,
                        DATE_ = stLine.DATE_,
                        IOCODE = stLine.IOCODE,
                        INVENNO = stLine.SOURCEINDEX,
                        FICHETYPE = stLine.TRCODE,
                        SLTYPE = (SERILOTN_SLTYPE)seri.SeriLotTuru,
                        SLREF = seri.SeriLotId,
                        LOCREF = seri.ERPStokYeriId,
                        MAINAMOUNT = seri.Miktar / satir.Carpan1 * satir.Carpan2,
                        UOMREF = seri.BirimId,
                        AMOUNT = seri.Miktar,
                        UINFO1 = seri.Miktar,
                        UINFO2 = seri.Miktar / satir.Carpan1 * satir.Carpan2,
                        EXPDATE = seri.SonKullanmaTarihi.Date,
                        GUID = Guid.NewGuid().ToString().ToUpper(),
                        VARIANTREF = satir.VaryantId ?? 0
                    };

                    stLine.SLTRANS.Add(slTran);
                }
            }

            irsaliye.STLINES.Add(stLine);
        }

        return irsaliye;
    }
}
