/*
 * Builds one LG_FFF_PP_STFICHE graph from a SatinAlmaIadeFisi. The graph holds the header, an
 * optional attached LG_FFF_PP_INVOICE with its CLFLINE, and one STLINE per slip row with the row's
 * SLTRANS entries. System flags decide whether an invoice is created and which e-document fields
 * are filled. The firm's e-despatch and e-invoice status decides whether the header and invoice
 * dates come from the clock or from the slip. The steps run in a fixed order: header, e-document
 * fields, invoice, then rows, because each row copies BILLED from the header and tests its INVOICE
 * as they stand by then.
 */
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

public static class SatinAlmaIadeFisiIrsaliye
{
    /// <summary>
    /// Returns the header without saving it. Each GUID is generated anew on every call, so two
    /// calls for the same slip give two distinct graphs.
    /// </summary>
    public static LG_FFF_PP_STFICHE IrsaliyeOlustur(
        SatinAlmaIadeFisiIrsaliyeOlusturParametreler parametreler)
    {
        SatinAlmaIadeFisi fis = parametreler.Fis;
        bool firmaEIrsaliyeMukellefi = parametreler.SistemParametreleri.FirmaEIrsaliyeMukellefi;
        bool firmaEFaturaMukellefi = parametreler.SistemParametreleri.FirmaEFaturaMukellefi;

        // Read once so that the ship, document and audit stamps on the header, invoice and account
        // line all carry the same instant.
        DateTime simdi = DateTime.Now;
        // A firm under e-despatch dates the dispatch now; otherwise the dispatch keeps the slip's
        // FisTarihi. The invoice date below makes the same choice using the e-invoice flag.
        DateTime irsaliyeTarihi = firmaEIrsaliyeMukellefi ? simdi : fis.FisTarihi;
        DateTime faturaTarihi = firmaEFaturaMukellefi ? simdi : fis.FisTarihi;

        // Nullable references fall back to 0. TOTALDISCOUNTED subtracts only the discount beyond
        // the extra discount: BrutTutar 1000, ToplamIndirim 150 and ToplamEkIndirim 50 give 1000 -
        // 100 = 900. The foreign net goes to REPORTNET when DovizTuruGenel is RaporlamaDovizi and
        // to TRNET otherwise, with the other one set to 0. Ship and document date and time always
        // use the current moment, whichever date was chosen above.
        LG_FFF_PP_STFICHE stFiche = new()
        {
            GRPCODE = STFICHE_GRPCODE.Satinalmairsaliyesi,
            TRCODE = STFICHE_TRCODE.Satinalmairsaliyeiadesi,
            FICHENO = fis.FisNo,
            DATE_ = irsaliyeTarihi.Date,
            FTIME = irsaliyeTarihi.TimeOfDay.ToLogoInt32(),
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

        // E-document fields are set in two cases: no invoice is generated and the firm is under
        // e-despatch, or an invoice is generated and the firm is under e-invoice. In every other
        // case EDESPATCH, PROFILEID and EINVOICE keep the model's defaults.
        if ((!parametreler.SistemParametreleri.SatinAlmaIadeFisiIslendigindeFaturaOlustur && firmaEIrsaliyeMukellefi)
            || (parametreler.SistemParametreleri.SatinAlmaIadeFisiIslendigindeFaturaOlustur && firmaEFaturaMukellefi))
        {
            // Reaching this block with an invoice requires the firm to be under e-invoice, and the
            // invoice branch then resets this to 0. So a value of 1 survives only when no invoice
            // is created.
            stFiche.EDESPATCH = firmaEIrsaliyeMukellefi
                ? (short)1
                : (short)0;
            stFiche.PROFILEID = parametreler.Cari.PROFILEIDDESP;

            // The account's own e-invoice flag picks the detail record. The e-invoice detail
            // carries the account's PROFILEID and the e-archive detail has none. Both carry the
            // same driver, plate and trailer fields.
            if (parametreler.CariEFaturaMukellefi)
            {
                stFiche.EINVOICE = INVOICE_EINVOICE.EInvoice;
                stFiche.EINVOICEDET = new LG_FFF_PP_EINVOICEDET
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
                stFiche.EINVOICE = INVOICE_EINVOICE.EArchive;
                stFiche.EARCHIVEDET = new LG_FFF_PP_EARCHIVEDET
                {
                    DRIVERNAME1 = fis.SurucuAd,
                    DRIVERSURNAME1 = fis.SurucuSoyad,
                    DRIVERTCKNO1 = fis.SurucuTCNo,
                    PLATENUM1 = fis.Plaka,
                    CHASSISNUM1 = fis.DorseNo
                };
            }
        }

        if (parametreler.SistemParametreleri.SatinAlmaIadeFisiIslendigindeFaturaOlustur)
        {
            // Unlike the header, the invoice fixes RECVREF, PAYDEFREF, SALESMANREF and SHIPINFOREF
            // at 0 and takes TRCURR as a plain short cast. Its DATE_ and TIME_ follow the
            // e-invoice date choice rather than the dispatch date.
            LG_FFF_PP_INVOICE invoice = new()
            {
                GRPCODE = INVOICE_GRPCODE.Satinalmaiade,
                TRCODE = INVOICE_TRCODE.Satinalmaiade,
                FICHENO = fis.FisNo,
                DATE_ = faturaTarihi.Date,
                TIME_ = faturaTarihi.TimeOfDay.ToLogoInt32(),
                DOCODE = fis.BelgeNo,
                SPECODE = fis.OzelKod,
                CLIENTREF = fis.CariId,
                RECVREF = 0,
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
                PAYDEFREF = 0,
                SALESMANREF = 0,
                GENEXCTYP = (short)fis.DovizTuruGenel,
                LINEEXCTYP = (short)fis.DovizTuruSatirlar,
                TRADINGGRP = fis.TicariIslemGrubuKodu,
                SHIPINFOREF = 0,
                TRCURR = (short)fis.DovizTuru,
                TRRATE = fis.DovizKuru,
                TRNET = fis.DovizTuruGenel == DovizTuruGenel.RaporlamaDovizi ? 0 : fis.NetTutarDoviz,
                AFFECTRISK = stFiche.AFFECTRISK,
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
                RECSTATUS = 1
            };

            // This overrides the EDESPATCH value chosen above: the header's EDESPATCH is cleared
            // and the invoice gets INSTEADOFDESP = 1.
            if (firmaEFaturaMukellefi)
            {
                stFiche.EDESPATCH = 0;
                invoice.INSTEADOFDESP = 1;
            }
            // BILLED must be set before the row loop, because each STLINE copies it from the
            // header.
            stFiche.BILLED = 1;
            stFiche.FICHECNT = 1;
            stFiche.INVOICE = invoice;

            // Copies the e-document kind chosen above. If that block was skipped, this copies the
            // header's default. PROFILEID is the account's PROFILEID in both the e-invoice and
            // e-archive cases.
            invoice.EINVOICE = stFiche.EINVOICE;
            invoice.PROFILEID = parametreler.Cari.PROFILEID;
            
            // The account line is built only for a positive CLIENTREF. Its amount, currency,
            // dates, branch and TRANNO are all read from the invoice, so it must come after the
            // invoice has been filled.
            if (invoice.CLIENTREF > 0)
            {
                LG_FFF_PP_CLFLINE clFline = new()
                {
                    CLIENTREF = invoice.CLIENTREF,
                    DATE_ = invoice.DATE_,
                    DEPARTMENT = 0,
                    BRANCH = invoice.BRANCH,
                    MODULENR = MODULENR.Modul4,
                    TRCODE = CLFLINE_TRCODE.Micar_ExportTransaction,
                    TRANNO = invoice.FICHENO,
                    SIGN = 0,
                    AMOUNT = invoice.NETTOTAL,
                    TRCURR = invoice.TRCURR,
                    TRRATE = invoice.TRRATE,
                    TRNET = invoice.TRNET,
                    REPORTRATE = invoice.REPORTRATE,
                    CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo,
                    CAPIBLOCK_CREADEDDATE = simdi,
                    CAPIBLOCK_CREATEDHOUR = (short)simdi.Hour,
                    CAPIBLOCK_CREATEDMIN = (short)simdi.Minute,
                    CAPIBLOCK_CREATEDSEC = (short)simdi.Second,
                    RECSTATUS = 1,
                    LINEEXCTYP = invoice.LINEEXCTYP,
                    MONTH_ = (short)invoice.DATE_.Month,
                    YEAR_ = (short)invoice.DATE_.Year,
                    DOCDATE = invoice.DATE_,
                    FTIME = invoice.TIME_,
                    GUID = Guid.NewGuid().ToString().ToUpper()
                };

                invoice.CLFLINE = clFline;
            }
        }

        // Starts an empty line list, then adds one STLINE per row in the order of Satirlar.
        stFiche.STLINES = [];
        for (int siraNo = 0; siraNo < fis.Satirlar.Count; siraNo++)
        {
            var satir = fis.Satirlar[siraNo];

            // Each row takes TRCODE, DATE_, FTIME, CLIENTREF, BILLED and AFFECTRISK from the
            // header. A positive KaynakIrsaliyeSatiriERPId selects RETCOSTTYPE Infiche and is
            // stored in SOURCELINK; a null or 0 value gives None and 0.
            LG_FFF_PP_STLINE stLine = new()
            {
                ORDFICHEREF = 0,
                ORDTRANSREF = 0,
                STOCKREF = satir.UrunId,
                LINETYPE = satir.Tur.Cast<STLINE_LINETYPE>(),
                TRCODE = (short)stFiche.TRCODE,
                DATE_ = stFiche.DATE_,
                FTIME = stFiche.FTIME,
                GLOBTRANS = satir.FisAltSatiri ? STLINE_GLOBTRANS.Globale : STLINE_GLOBTRANS.Normal,
                IOCODE = IOCODE.Iocode,
                STFICHELNNO = satir.SiraNo,
                INVOICELNNO = satir.SiraNo,
                CLIENTREF = stFiche.CLIENTREF,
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
                VATINC = 0,
                VAT = satir.KdvOrani,
                VATAMNT = satir.KdvTutari,
                VATMATRAH = satir.KdvMatrahi,
                BILLED = stFiche.BILLED,
                SOURCEINDEX = satir.AmbarNo,
                LINENET = satir.NetTutar,
                MONTH_ = (short)stFiche.DATE_.Month,
                YEAR_ = (short)stFiche.DATE_.Year,
                OUTPUTIDCODE = satir.CikisIzlemeNumarasi,
                SPECODE = satir.HareketOzelKodu,
                SPECODE2 = satir.HareketOzelKodu2,
                VARIANTREF = satir.VaryantId ?? 0,
                AFFECTRISK = stFiche.AFFECTRISK,
                LINEEXP = satir.SatirAciklamasi,
                SALESMANREF = 0,
                RETCOSTTYPE = satir.KaynakIrsaliyeSatiriERPId > 0
                    ? STLINE_RETCOSTTYPE.Infiche
                    : STLINE_RETCOSTTYPE.None,
                SOURCELINK = satir.KaynakIrsaliyeSatiriERPId ?? 0,
                GUID = Guid.NewGuid().ToString().ToUpper()
            };

            stFiche.STLINES.Add(stLine);

            // MODULENR is 4 when an invoice was attached to the header and 9 otherwise. The source
            // invoice date is written as day.month.four-digit year, or as an empty string when
            // absent.
            stLine.DEFNFLDSTRANV = new LG_FFF_PP_DEFNFLDSTRANV
            {
                MODULENR = stFiche.INVOICE == null ? (short)9 : (short)4,
                LEVEL_ = 1,
                TEXTFLDS1 = satir.KaynakFaturaNo,
                TEXTFLDS2 = satir.KaynakFaturaTarihi?.ToString("dd.MM.yyyy") ?? string.Empty
            };

            for (int siraNoSeriLot = 0; siraNoSeriLot < satir.SeriLotlar.Count; siraNoSeriLot++)
            {
                var seriLot = satir.SeriLotlar[siraNoSeriLot];

                // An entry whose SeriLotId and ERPStokYeriId are both 0 produces no SLTRANS.
                if (seriLot.SeriLotId == 0 && seriLot.ERPStokYeriId == 0)
                {
                    continue;
                }

                // LINENR is the entry's index plus one, so skipped entries leave gaps: skipping
                // the second of three gives 1 and 3. MAINAMOUNT and UINFO2 convert the quantity
                // with the row's factors, so Miktar 10, Carpan1 2 and Carpan2 1 give 10 / 2 * 1 =
                // 5. AMOUNT and UINFO1 keep the raw quantity. Date, IOCODE, warehouse and TRCODE
                // come from the parent line.
                LG_FFF_PP_SLTRANS slTrans = new()
                {
                    INTRANSREF = seriLot.GirisStokFisSatiriId,
                    INSLTRANSREF = seriLot.GirisSeriLotHareketiId,
                    LINENR = (short)(siraNoSeriLot + 1),
                    ITEMREF = seriLot.MalzemeId,
                    DATE_ = stLine.DATE_,
                    IOCODE = stLine.IOCODE,
                    INVENNO = stLine.SOURCEINDEX,
                    FICHETYPE = stLine.TRCODE,
                    SLTYPE = (SERILOTN_SLTYPE)seriLot.SeriLotTuru,
                    SLREF = seriLot.SeriLotId,
                    LOCREF = seriLot.ERPStokYeriId,
                    MAINAMOUNT = seriLot.Miktar / satir.Carpan1 * satir.Carpan2,
                    UOMREF = seriLot.BirimId,
                    AMOUNT = seriLot.Miktar,
                    UINFO1 = seriLot.Miktar,
                    UINFO2 = seriLot.Miktar / satir.Carpan1 * satir.Carpan2,
                    EXPDATE = seriLot.SonKullanmaTarihi.Date,
                    VARIANTREF = satir.VaryantId ?? 0,
                    GUID = Guid.NewGuid().ToString().ToUpper()
                };

                stLine.SLTRANS.Add(slTrans);
            }
        }

        // Only the header is returned, so the invoice, account line, rows and their transactions
        // are reachable only through it.
        return stFiche;
    }
}
