/*
 * Builds one stock despatch record (STFICHE) from a goods-out slip, including its lines and
 * serial/lot movements. When the system setting asks for it, it also attaches an invoice and that
 * invoice's current-account line. The static method reads the slip, the system flags, the customer
 * card and the user number from the parameter object, then fills the graph in a fixed order:
 * header, e-document fields, optional invoice, then lines. Later steps read values set by earlier
 * ones (EINVOICE, BILLED, TRCODE, DATE_), so the blocks must stay in this order. Nothing is saved
 * here, and the filled object is returned to the caller.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public static class MalCikisFisiIrsaliye
    {
        /// <summary>
        /// Fis, SistemParametreleri and KullaniciParametreleri are dereferenced without checks.
        /// Cari is also read whenever the e-document block or the invoice block runs, so it must be
        /// set in those cases.
        /// </summary>
        public static LG_FFF_PP_STFICHE IrsaliyeOlustur(MalCikisFisiIrsaliyeOlusturParametreler parametreler)
        {
            var fis = parametreler.Fis;
            var firmaEIrsaliyeMukellefi = parametreler.SistemParametreleri.FirmaEIrsaliyeMukellefi;
            var firmaEFaturaMukellefi = parametreler.SistemParametreleri.FirmaEFaturaMukellefi;
            // Taken once, so that every created, ship and document stamp on the header, the
            // invoice and the current-account line carries the same instant.
            var now = DateTime.Now;
            // A firm that is an e-despatch taxpayer dates the despatch now, and any other firm
            // keeps the slip date. The next line applies the same rule to the invoice date using
            // the e-invoice flag; that date is only used when an invoice is built.
            var irsaliyeTarih = firmaEIrsaliyeMukellefi ? now : fis.FisTarihi;
            var faturaTarih = firmaEFaturaMukellefi ? now : fis.FisTarihi;
            // A retail-sale slip gets the purchase-return despatch code, and every other slip type
            // gets the sales despatch code. TOTALDISCOUNTED takes off only the non-additional
            // discount: gross 100, total discount 15 and additional discount 5 give 100 - (15 - 5)
            // = 90. TRNET and REPORTNET exclude each other: when the general currency is the
            // reporting currency, the foreign net goes to REPORTNET and TRNET is 0, otherwise the
            // reverse. Missing nullable references become 0.
            var irsaliye = new LG_FFF_PP_STFICHE
            {
                GRPCODE = STFICHE_GRPCODE.FisKarti,
                TRCODE = fis.Tur == MalCikisFisiTur.PerakendeSatis ? STFICHE_TRCODE.AlimIadesiIrsaliye : STFICHE_TRCODE.SatisIrsaliyesi,
                IOCODE = IOCODE.HepsiCikis,
                FICHENO = fis.FisNo,
                DATE_ = irsaliyeTarih.Date,
                FTIME = irsaliyeTarih.TimeOfDay.ToLogoInt32(),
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
                SHIPDATE = now.Date,
                SHIPTIME = now.TimeOfDay.ToLogoInt32(),
                GUID = Guid.NewGuid().ToString().ToUpper(),
                DOCDATE = now.Date,
                DOCTIME = now.TimeOfDay.ToLogoInt32(),
                SHPAGNCOD = fis.TasiyiciKodu,
                CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo,
                CAPIBLOCK_CREADEDDATE = now,
                CAPIBLOCK_CREATEDHOUR = (short)now.Hour,
                CAPIBLOCK_CREATEDMIN = (short)now.Minute,
                CAPIBLOCK_CREATEDSEC = (short)now.Second,
                RECSTATUS = 1
            };
            // With invoice creation on, the firm's e-invoice flag decides whether e-document
            // fields are filled; with it off, the firm's e-despatch flag decides. For example,
            // invoice creation on, e-invoice yes and e-despatch no runs the block with EDESPATCH
            // 0.
            var irsaliyeOlustur = parametreler.SistemParametreleri.MalCikisFisiIslendigindeFaturaOlustur ? firmaEFaturaMukellefi : firmaEIrsaliyeMukellefi;
            if (irsaliyeOlustur)
            {
                // Set from the firm's e-despatch flag. It is cleared again below when the firm is
                // an e-invoice taxpayer and an invoice stands in for the despatch.
                irsaliye.EDESPATCH = (short)(firmaEIrsaliyeMukellefi ? 1 : 0);
                irsaliye.PROFILEID = parametreler.Cari.PROFILEIDDESP;
                // An e-invoice-taxpayer customer gets EFatura and an e-invoice detail carrying the
                // customer's invoice profile; any other customer gets EArsiv and an archive
                // detail. Both details carry the same driver, plate and trailer values.
                if (parametreler.CariEFaturaMukellefi)
                {
                    irsaliye.EINVOICE = INVOICE_EINVOICE.EFatura;
                    irsaliye.EINVOICEDET = new LG_FFF_PP_EINVOICEDET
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
                    irsaliye.EINVOICE = INVOICE_EINVOICE.EArsiv;
                    irsaliye.EARCHIVEDET = new LG_FFF_PP_EARCHIVEDET
                    {
                        DRIVERNAME1 = fis.SurucuAd,
                        DRIVERSURNAME1 = fis.SurucuSoyad,
                        DRIVERTCKNO1 = fis.SurucuTCNo,
                        PLATENUM1 = fis.Plaka,
                        CHASSISNUM1 = fis.DorseNo
                    };
                }
            }
            // Must come after the e-document block, because the invoice copies the header's
            // EINVOICE. If that block was skipped, the invoice gets whatever EINVOICE the header
            // holds by default.
            if (parametreler.SistemParametreleri.MalCikisFisiIslendigindeFaturaOlustur)
            {
                // Mirrors the header's amounts, references and currency split, but is dated with
                // the invoice date. GVATINC is 1 only for retail, matching VATINC on the lines,
                // and ENTEGSET is a fixed value.
                var invoice = new LG_FFF_PP_INVOICE
                {
                    GRPCODE = INVOICE_GRPCODE.FisKarti,
                    TRCODE = fis.Tur == MalCikisFisiTur.PerakendeSatis ? INVOICE_TRCODE.AlimIadesiFaturasi : INVOICE_TRCODE.SatisFaturasi,
                    FICHENO = fis.FisNo,
                    DATE_ = faturaTarih.Date,
                    TIME_ = faturaTarih.TimeOfDay.ToLogoInt32(),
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
                    GVATINC = (short)(fis.Tur == MalCikisFisiTur.PerakendeSatis ? 1 : 0),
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
                    DOCDATE = now.Date,
                    SHPAGNCOD = fis.TasiyiciKodu,
                    CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo,
                    CAPIBLOCK_CREADEDDATE = now,
                    CAPIBLOCK_CREATEDHOUR = (short)now.Hour,
                    CAPIBLOCK_CREATEDMIN = (short)now.Minute,
                    CAPIBLOCK_CREATEDSEC = (short)now.Second,
                    RECSTATUS = 1,
                    EINVOICE = irsaliye.EINVOICE,
                    PROFILEID = parametreler.Cari.PROFILEID
                };
                // For an e-invoice-taxpayer firm, the invoice is flagged as replacing the despatch
                // and the despatch's e-despatch flag is turned off.
                if (firmaEFaturaMukellefi)
                {
                    irsaliye.EDESPATCH = 0;
                    invoice.INSTEADOFDESP = 1;
                }
                // BILLED is read by every line built below, so it has to be set before the line
                // loop; without an invoice, the lines take the header's default.
                irsaliye.BILLED = 1;
                irsaliye.FICHECNT = 1;
                irsaliye.INVOICE = invoice;
                // The current-account line is only added for a positive customer reference. It
                // posts the invoice net total with SIGN 0, and its date, month, year and time come
                // from the invoice.
                if (invoice.CLIENTREF > 0)
                {
                    var clfline = new LG_FFF_PP_CLFLINE
                    {
                        CLIENTREF = invoice.CLIENTREF,
                        DATE_ = invoice.DATE_,
                        DEPARTMENT = 0,
                        BRANCH = invoice.BRANCH,
                        MODULENR = MODULENR.St,
                        TRCODE = fis.Tur == MalCikisFisiTur.PerakendeSatis ? CLFLINE_TRCODE.AlimFaturasi : CLFLINE_TRCODE.SatisFaturasi,
                        TRANNO = invoice.FICHENO,
                        SIGN = 0,
                        AMOUNT = invoice.NETTOTAL,
                        TRCURR = invoice.TRCURR,
                        TRRATE = invoice.TRRATE,
                        TRNET = invoice.TRNET,
                        REPORTRATE = invoice.REPORTRATE,
                        CAPIBLOCK_CREATEDBY = parametreler.KullaniciParametreleri.ERPKullaniciNo,
                        CAPIBLOCK_CREADEDDATE = now,
                        CAPIBLOCK_CREATEDHOUR = (short)now.Hour,
                        CAPIBLOCK_CREATEDMIN = (short)now.Minute,
                        CAPIBLOCK_CREATEDSEC = (short)now.Second,
                        RECSTATUS = 1,
                        LINEEXCTYP = invoice.LINEEXCTYP,
                        MONTH_ = (short)invoice.DATE_.Month,
                        YEAR_ = (short)invoice.DATE_.Year,
                        DOCDATE = invoice.DATE_,
                        FTIME = invoice.TIME_,
                        GUID = Guid.NewGuid().ToString().ToUpper()
                    };
                    invoice.CLFLINE = clfline;
                }
            }
            // A fresh list that receives one line per slip line, in slip order. Each line inherits
            // TRCODE, date, time, customer, BILLED and AFFECTRISK from the header.
            irsaliye.STLINES = new List<LG_FFF_PP_STLINE>();
            for (int i = 0; i < fis.Satirlar.Count; i++)
            {
                var fisSatiri = fis.Satirlar[i];
                // GLOBTRANS marks sub-lines. STFICHELNNO and INVOICELNNO both take the slip's
                // sequence number, and VATINC is 1 only for retail.
                var irsaliyeSatiri = new LG_FFF_PP_STLINE
                {
                    ORDFICHEREF = fisSatiri.SiparisERPId ?? 0,
                    ORDTRANSREF = fisSatiri.SiparisSatiriERPId ?? 0,
                    STOCKREF = fisSatiri.UrunId,
                    LINETYPE = fisSatiri.Tur.Cast<STLINE_LINETYPE>(),
                    TRCODE = (short)irsaliye.TRCODE,
                    DATE_ = irsaliye.DATE_,
                    FTIME = irsaliye.FTIME,
                    GLOBTRANS = fisSatiri.FisAltSatiri ? STLINE_GLOBTRANS.AltSatir : STLINE_GLOBTRANS.AnaSatir,
                    IOCODE = IOCODE.AmbarCikis,
                    STFICHELNNO = fisSatiri.SiraNo,
                    INVOICELNNO = fisSatiri.SiraNo,
                    CLIENTREF = irsaliye.CLIENTREF,
                    AMOUNT = fisSatiri.Miktar,
                    PRICE = fisSatiri.BirimFiyat,
                    TOTAL = fisSatiri.Tutar,
                    DISCPER = fisSatiri.Oran,
                    DISTCOST = fisSatiri.DagitilanMaliyetTutari,
                    DISTDISC = fisSatiri.DagitilanIndirimTutari,
                    DISTEXP = 0,
                    TRCURR = fisSatiri.DovizTuru.Cast<CURTYPE>(),
                    TRRATE = fisSatiri.DovizKuru,
                    REPORTRATE = fisSatiri.DovizKuruRaporlama,
                    UOMREF = fisSatiri.BirimId,
                    USREF = fisSatiri.BirimSetiId,
                    UINFO1 = fisSatiri.Carpan1,
                    UINFO2 = fisSatiri.Carpan2,
                    VATINC = (short)(fis.Tur == MalCikisFisiTur.PerakendeSatis ? 1 : 0),
                    VAT = fisSatiri.KdvOrani,
                    VATAMNT = fisSatiri.KdvTutari,
                    VATMATRAH = fisSatiri.KdvMatrahi,
                    BILLED = irsaliye.BILLED,
                    SOURCEINDEX = fisSatiri.AmbarNo,
                    LINENET = fisSatiri.NetTutar,
                    MONTH_ = (short)irsaliye.DATE_.Month,
                    YEAR_ = (short)irsaliye.DATE_.Year,
                    OUTPUTIDCODE = fisSatiri.CikisIzlemeNumarasi,
                    SPECODE = fisSatiri.HareketOzelKodu,
                    SPECODE2 = fisSatiri.HareketOzelKodu2,
                    VARIANTREF = fisSatiri.VaryantId ?? 0,
                    AFFECTRISK = irsaliye.AFFECTRISK,
                    LINEEXP = fisSatiri.SatirAciklamasi,
                    SALESMANREF = fisSatiri.SatisElemaniId ?? 0,
                    GUID = Guid.NewGuid().ToString().ToUpper()
                };
                irsaliye.STLINES.Add(irsaliyeSatiri);
                // j indexes the full serial/lot list, including entries that are skipped.
                for (int j = 0; j < fisSatiri.SeriLotlar.Count; j++)
                {
                    var seriLot = fisSatiri.SeriLotlar[j];
                    // Entries whose SeriLotId and ERPStokYeriId are both zero create no movement.
                    // LINENR still uses j + 1, so skipping the second of three entries gives
                    // LINENR values 1 and 3.
                    if (seriLot.SeriLotId != 0 || seriLot.ERPStokYeriId != 0)
                    {
                        // MAINAMOUNT and UINFO2 convert the lot quantity with the line's factors:
                        // Miktar 24, Carpan1 12 and Carpan2 1 give 24 / 12 * 1 = 2. Date, IOCODE,
                        // warehouse and fiche type are copied from the line.
                        var seriLotHareketi = new LG_FFF_PP_SLTRANS
                        {
                            INTRANSREF = seriLot.GirisStokFisSatiriId,
                            INSLTRANSREF = seriLot.GirisSeriLotHareketiId,
                            LINENR = (short)(j + 1),
                            ITEMREF = seriLot.MalzemeId,
                            DATE_ = irsaliyeSatiri.DATE_,
                            IOCODE = irsaliyeSatiri.IOCODE,
                            INVENNO = irsaliyeSatiri.SOURCEINDEX,
                            FICHETYPE = irsaliyeSatiri.TRCODE,
                            SLTYPE = (SERILOTN_SLTYPE)seriLot.SeriLotTuru,
                            SLREF = seriLot.SeriLotId,
                            LOCREF = seriLot.ERPStokYeriId,
                            MAINAMOUNT = (seriLot.Miktar / fisSatiri.Carpan1 * fisSatiri.Carpan2),
                            UOMREF = seriLot.BirimId,
                            AMOUNT = seriLot.Miktar,
                            UINFO1 = seriLot.Miktar,
                            UINFO2 = (seriLot.Miktar / fisSatiri.Carpan1 * fisSatiri.Carpan2),
                            EXPDATE = seriLot.SonKullanmaTarihi.Date,
                            GUID = Guid.NewGuid().ToString().ToUpper(),
                            VARIANTREF = fisSatiri.VaryantId ?? 0,
                        };
                        irsaliyeSatiri.SLTRANS.Add(seriLotHareketi);
                    }
                }
            }
            // Returned unsaved.
            return irsaliye;
        }
    }
}
