/*
 * Builds one ERP stock receipt of the production-entry type from a production record: a header,
 * one material line per product that passes the checks, and serial/lot rows under each line.
 * FisOlustur picks the receipt date and builds the header with zero totals. It then walks
 * uretim.Mamuller, pricing each product, optionally taking its quantity from the shipment
 * receipt's rows, resolving its variant and accounts, and attaching its serial/lot entries. Header
 * totals are written only after the loop. The result object returns the header together with
 * dictionaries that link each source row to the ERP row built from it.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Models;
using System.Linq;
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    public class UretimStokFisiUretimdenGirisFisi
    {
        /// <summary>
        /// Throws InvalidOperationException when a product's variant code matches no entry in
        /// parametreler.Varyantlar. short.Parse throws FormatException when the part of a
        /// warehouse, factory or branch string before its first comma is not a number.
        /// </summary>
        public UretimStokFisiUretimdenGirisFisiOlusturSonuc FisOlustur(Uretim uretim, UretimStokFisiUretimdenGirisFisiOlusturParametreler parametreler)
        {
            UretimStokFisiUretimdenGirisFisiOlusturSonuc sonuc = new UretimStokFisiUretimdenGirisFisiOlusturSonuc();


            // The clock is read once here so the receipt number and creation stamp agree within
            // one call.
            DateTime dateTimeNow = DateTime.Now;
            // This value is never used as it stands: both branches below overwrite it, so the
            // receipt date always comes from the date calculator that SevkIsle selects.
            DateTime fisTarihi = DateTime.Now;
            // With SevkIsle set, the date is derived from the shipment receipt and its date
            // setting; otherwise it is derived from the production record. SistemAyarlari is
            // dereferenced on both paths, so it must not be null.
            if(parametreler.SevkIsle)
            {
                fisTarihi = UretimERPFisTarihiHesapla.ERPSevkFisiTarihiHesapla(parametreler.SistemAyarlari.ERPSevkFisiTarihi, parametreler.UretimdenGirisSevkFisi);
            }else
            {
                fisTarihi = UretimERPFisTarihiHesapla.ERPFisiTarihiHesapla(parametreler.SistemAyarlari.ERPFisTarihi, uretim);
            }


            // Starts at zero because the header is built before any line exists; the header totals
            // set from it here are overwritten once the loop has summed the line amounts.
            double fisTutari = 0;

            // FICHENO uses the month, day, hours, minutes, seconds and milliseconds of dateTimeNow
            // and no year. Numeric codes come from the text before the first comma, so "3,Main"
            // gives 3. A missing currency type becomes 0 and a missing rate becomes 1.
            LG_FFF_PP_STFICHE fis = new LG_FFF_PP_STFICHE()
            {
                GRPCODE = STFICHE_GRPCODE.DigerMalzemeFisi,
                TRCODE = STFICHE_TRCODE.UretimdenGirisFisi,
                IOCODE = IOCODE.Giris,
                FICHENO = "UG" + dateTimeNow.ToString("MMddHHmmssfff"),
                DATE_ = fisTarihi.Date,
                FTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
                DOCODE = uretim.BelgeNo,//Belge no
                DOCTRACKINGNR = uretim.DokumanIzlemeNo,
                SPECODE = uretim.UretimdenGirisFisiOzelKodu,
                CYPHCODE = uretim.UretimdenGirisFisiYetkiKodu,
                SOURCEINDEX = short.Parse(uretim.UretimAmbari.Split(',')[0]),
                SOURCECOSTGRP = short.Parse(uretim.UretimAmbari.Split(',')[0]),
                FACTORYNR = short.Parse(uretim.Fabrika.Split(',')[0]),
                BRANCH = short.Parse(uretim.Isyeri.Split(',')[0]),

                ADDTAXCALC = uretim.EkVergiTutariHesaplansin,
                TOTALDISCOUNTED = fisTutari,
                TOTALVAT = 0,
                GROSSTOTAL = fisTutari,
                NETTOTAL = fisTutari,
                GENEXCTYP = 2,
                LINEEXCTYP = uretim.ParaBirimiTur.GetValueOrDefault(),
                TRCURR = (CURTYPE)uretim.DovizTuru.GetValueOrDefault(0),
                TRRATE = uretim.DovizKuru.GetValueOrDefault(1),
                TRNET = 0,
                DOCDATE = fisTarihi.Date,
                DOCTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
                SHIPDATE = new DateTime?(fisTarihi.Date),
                SHIPTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
                GUID = Guid.NewGuid().ToString().ToUpper(),
                GENEXP1 = uretim.ErpFisUretimAciklamasi,
                GENEXP2 = uretim.UretimAciklamasi2,
                GENEXP3 = uretim.UretimAciklamasi3,
                GENEXP4 = uretim.UretimAciklamasi4,


                CAPIBLOCK_CREADEDDATE = dateTimeNow,
                CAPIBLOCK_CREATEDHOUR = (short)dateTimeNow.TimeOfDay.Hours,
                CAPIBLOCK_CREATEDMIN = (short)dateTimeNow.TimeOfDay.Minutes,
                CAPIBLOCK_CREATEDSEC = (short)dateTimeNow.TimeOfDay.Seconds,
                CAPIBLOCK_CREATEDBY = parametreler.ErpKullaniciId,
                QPRODFCREF= uretim.Id,
                QPRODFCTYP= 1,
                PRODORDERREF= uretim.Id,
                PRODORDERTYP=1,
                STLINES = new List<LG_FFF_PP_STLINE>()
            };
            // The header is stored in the result now; lines and totals added to fis later still
            // reach the caller, because sonuc.Fis holds the same object.
            sonuc.Fis = fis;

            // The counter advances only inside the line initializer, so skipped products leave no
            // gaps in the line numbers.
            short stFicheLNNo = 1;
            foreach (UretimMamul mamul in uretim.Mamuller)
                {
                double mamulMiktar = mamul.Miktar;
                // Starting total cost of this product row; a null EkMaliyet adds 0.
                double fiyat = mamul.Maliyet + mamul.EkMaliyet.GetValueOrDefault();
                // Under these two expense settings, the product's share of overhead is taken out
                // of its cost. The overhead is the grand cost total minus the material total.
                if (parametreler.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.MuhasebeMahsupFisineIslensin || parametreler.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.MasraflarIslenmesin)
                {
                    // Example: grand total 1000 and material total 700 leave 300 of overhead; at a
                    // distribution ratio of 40 the share is 300 * 40 / 100 = 120, so a cost of 850
                    // becomes 730.
                    double masrafFiyat = (uretim.MaliyetGenelToplam.GetValueOrDefault() - uretim.MaliyetMalzemeToplam.GetValueOrDefault()) * mamul.MaliyetDagitimOrani / 100;
                    fiyat = fiyat - masrafFiyat;
                }
                // Per-unit price from the row's own quantity; 730 over 10 units gives 73. A
                // quantity of zero or less gives 0, which also zeroes any shipment-based total
                // below.
                double fiyatTekBirim = mamul.Miktar > 0 ? fiyat / mamul.Miktar : 0;
                // The first account entry of type 1 for the product goes to VATACCREF and the
                // first of type 7 goes to ACCOUNTREF. A missing entry leaves that reference at 0.
                LG_FFF_CRDACREF muhasebeHesapKart = parametreler.MalzemeMuhasebeHesaplari.FirstOrDefault(x => x.CARDREF == mamul.MamulERPId && x.TYP == 1);
                LG_FFF_CRDACREF muhasebeHesapMasraf = parametreler.MalzemeMuhasebeHesaplari.FirstOrDefault(x => x.CARDREF == mamul.MamulERPId && x.TYP == 7);
                int mamulVaryantId = 0;

                // Stays empty unless SevkIsle is set, so no shipment rows are mapped in the plain
                // path.
                List<UretimFisSatir> ilgiliSevkSatirlari = new List<UretimFisSatir>();

                if (parametreler.SevkIsle)
                {
                    // Only shipment rows whose UretimHareketId equals this product's Id count.
                    // Their summed quantity replaces the product quantity, and the total is
                    // repriced at the unit price, so 4 units at 73 give 292.
                    // UretimdenGirisSevkFisi is read here without a null check.
                    ilgiliSevkSatirlari = parametreler.UretimdenGirisSevkFisi.Satirlar.Where(x => x.UretimHareketId == mamul.Id).ToList();
                    mamulMiktar = ilgiliSevkSatirlari.Sum(x => x.Miktar);
                    fiyat = fiyatTekBirim * mamulMiktar;
                }

                // A product yields no line when its quantity, possibly taken from the shipment
                // rows, is exactly zero or its product code is blank. Negative quantities still
                // pass.
                if (mamulMiktar != 0 && !string.IsNullOrWhiteSpace(mamul.MamulKodu))
                {
                    // Without a variant code, VARIANTREF stays 0; with one, the code must match an
                    // entry by CODE or the call aborts.
                    if (!string.IsNullOrWhiteSpace(mamul.VaryantKodu))
                    {
                        var mamulVaryant = parametreler.Varyantlar.FirstOrDefault(x => x.CODE == mamul.VaryantKodu);
                        if(mamulVaryant == null)
                        {
                            throw new InvalidOperationException("Mamul varyantı bulunamadı. Üretim No: " + uretim.UretimNo + ". Mamul: " + (mamul.MamulKodu) + ". Varyant: " + (mamul.VaryantKodu));
                        }
                        mamulVaryantId = mamulVaryant.LOGICALREF;
                    }
                    // Only amounts of lines that are actually created add to the receipt total.
                    fisTutari += fiyat;

                    // An explicit unit-info value wins over the product's multiplier.
                    double mamulu1 = mamul.Uinfo1 == null ? mamul.Carpan1 : mamul.Uinfo1.Value;
                    double mamulu2 = mamul.Uinfo2 == null ? mamul.Carpan2 : mamul.Uinfo2.Value;

                    // Date, time, transaction code, factory, direction, currency and rate are
                    // copied from the header so every line agrees with it. The line warehouse is
                    // parsed from mamul.Ambar the same way as the header warehouse.
                    LG_FFF_PP_STLINE stLine = new LG_FFF_PP_STLINE
                    {
                        STOCKREF = mamul.MamulERPId,
                        LINETYPE = STLINE_LINETYPE.Malzeme,
                        TRCODE = (short)(int)fis.TRCODE,
                        DATE_ = fis.DATE_,
                        FTIME = fis.FTIME,
                        STFICHELNNO = stFicheLNNo++,
                        SOURCEINDEX = short.Parse(mamul.Ambar.Split(',')[0]),
                        FACTORYNR = fis.FACTORYNR,
                        IOCODE = fis.IOCODE,
                        ACCOUNTREF = (muhasebeHesapMasraf != null ? muhasebeHesapMasraf.ACCOUNTREF : 0),
                        VATACCREF = (muhasebeHesapKart != null ? muhasebeHesapKart.ACCOUNTREF : 0),
                        AMOUNT = mamulMiktar,
                        PRICE = fiyatTekBirim,
                        TOTAL = fiyat,
                        TRCURR = fis.TRCURR,
                        TRRATE = fis.TRRATE,

                        UOMREF = mamul.BirimId,
                        USREF = mamul.BirimSetiId,
                        UINFO1 = mamulu1,
                        UINFO2 = mamulu2,
                        VATMATRAH = fiyat,
                        LINENET = fiyat,
                        MONTH_ = (short)fisTarihi.Month,
                        YEAR_ = (short)fisTarihi.Year,
                        GUID = Guid.NewGuid().ToString().ToUpper(),
                        LINEEXP = mamul.EkAciklama,
                        SPECODE = mamul.ERPHareketOzelKodu,
                        SPECODE2 = parametreler.SistemAyarlari.UretimCikisIzleme == UretimCikisIzleme.LogoHareketOzelKod2 ? uretim.UretimIzlemeNo : mamul.ERPHareketOzelKodu2,
                        VARIANTREF = mamulVaryantId,
                        OUTPUTIDCODE = uretim.UretimIzlemeNo,
                        CENTERREF = mamul.MasrafMerkeziId,
                        VATCENTERREF = mamul.MasrafMerkeziId,
                        PRCENTERREF= mamul.MasrafMerkeziId,
                        PRVATCENREF = mamul.MasrafMerkeziId,
                        QPRODFCREF = fis.QPRODFCREF,
                        QPRODFCTYP = fis.QPRODFCTYP,
                        PRODORDERREF = fis.PRODORDERREF,
                        PRODORDERTYP = fis.PRODORDERTYP,
                        SLTRANS=new List<LG_FFF_PP_SLTRANS>()

                    };

                    


                    // This runs whenever a shipment receipt is supplied, even when SevkIsle is
                    // false. Its tracking number then replaces the production tracking number on
                    // the line, and also SPECODE2 under the same tracking setting.
                    if (parametreler.UretimdenGirisSevkFisi != null)
                    {
                        stLine.OUTPUTIDCODE = parametreler.UretimdenGirisSevkFisi.SevkFisiIzlemeNo;
                        if (parametreler.SistemAyarlari.UretimCikisIzleme == UretimCikisIzleme.LogoHareketOzelKod2)
                        {
                            stLine.SPECODE2 = parametreler.UretimdenGirisSevkFisi.SevkFisiIzlemeNo;
                        }
                        
                    }

                    // Dictionary.Add throws ArgumentException on a duplicate key, so the same
                    // product object, or a shipment row matched twice, would stop the call.
                    sonuc.MapMamul.Add(mamul, stLine);
                    ilgiliSevkSatirlari.ForEach(sevkFisiSatiri =>
                    {
                        sonuc.MapSevkFisiSatiri.Add(sevkFisiSatiri, stLine);
                    });

                    // Only serial/lot entries recorded against products with this product's Id are
                    // attached. Their LINENR starts again at 1 under each stock line.
                    var ilgiliSeriLotlar = parametreler.SeriLotlar.Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Mamul && x.UretimMamulId == mamul.Id).ToList();
                    short msLINENR = 1;
                    foreach (var ilgiliSeriLotSatiri in ilgiliSeriLotlar)
                    {
                        // MAINAMOUNT converts the entry's quantity with the product's multipliers
                        // rather than the unit-info values above; 6 with multipliers 2 and 1 gives
                        // 6 / 2 * 1 = 3. Being double arithmetic, a zero first multiplier yields
                        // infinity or NaN, not an exception.
                        var sltrans = new LG_FFF_PP_SLTRANS
                        {
                            LINENR = msLINENR++,
                            ITEMREF = stLine.STOCKREF,
                            DATE_ = stLine.DATE_,
                            IOCODE = stLine.IOCODE,
                            INVENNO = stLine.SOURCEINDEX,
                            FICHETYPE = stLine.TRCODE,
                            SLTYPE = (ilgiliSeriLotSatiri.SeriLotTuru == SeriNoLotTuru.LotNumarasi ? SERILOTN_SLTYPE.LotNumarasi : SERILOTN_SLTYPE.SeriNumarasi),
                            SLREF = ilgiliSeriLotSatiri.SeriLotId,
                            MAINAMOUNT = (ilgiliSeriLotSatiri.Miktar / mamul.Carpan1 * mamul.Carpan2),
                            UOMREF = ilgiliSeriLotSatiri.BirimId,
                            AMOUNT = ilgiliSeriLotSatiri.Miktar,
                            REMLNUNITAMNT = ilgiliSeriLotSatiri.Miktar,
                            UINFO1 = mamul.Carpan1,
                            UINFO2 = mamul.Carpan2,
                            EXPDATE = ilgiliSeriLotSatiri.SonKullanmaTarihi,
                            GUID = Guid.NewGuid().ToString().ToUpper(),
                            PRDORDREF = fis.PRODORDERREF,
                        };

                        stLine.SLTRANS.Add(sltrans);
                        sonuc.MapSeriLot.Add(ilgiliSeriLotSatiri, sltrans);
                    }

                    fis.STLINES.Add(stLine);

                    
                }
            }

            // Totals are written here, after every line has added to fisTutari; TOTALVAT stays 0.
            fis.TOTALDISCOUNTED = fisTutari;
            fis.GROSSTOTAL = fisTutari;
            fis.NETTOTAL = fisTutari;

            fis.NETTOTAL = fisTutari;
            // The foreign-currency net is the net divided by the rate, so 1000 at rate 25 gives
            // 40. A rate of zero or less gives 0 instead of dividing.
            fis.TRNET = fis.TRRATE > 0 ? fis.NETTOTAL / fis.TRRATE : 0;


            return sonuc;
        }
    }

    /// <summary>
    /// Inputs for FisOlustur. SistemAyarlari is read on every call. The account list and serial/lot
    /// list are read for each product, and Varyantlar only when a product has a variant code.
    /// UretimdenGirisSevkFisi is needed whenever SevkIsle is set.
    /// </summary>
    public class UretimStokFisiUretimdenGirisFisiOlusturParametreler
    {
        public List<LG_FFF_CRDACREF> MalzemeMuhasebeHesaplari { get; set; }
        public List<LG_FFF_VARIANT> Varyantlar { get; set; }

        public List<ISeriLotSatiri> SeriLotlar { get; set; }

        public short ErpKullaniciId { get; set; }

        /// <summary>
        /// Chooses both the date calculator and whether product quantities come from the shipment
        /// receipt's rows.
        /// </summary>
        public bool SevkIsle { get; set; }

        public URETIMFIS UretimdenGirisSevkFisi { get; set; }
        public SistemAyarlari SistemAyarlari { get; set; }
    }

    public class UretimStokFisiUretimdenGirisFisiOlusturSonuc
    {
        /// <summary>
        /// Keys are the input rows and values are the ERP rows created from them, so callers can
        /// link each source row to its line.
        /// </summary>
        public Dictionary<UretimMamul, LG_FFF_PP_STLINE> MapMamul { get; set; }
        public Dictionary<UretimFisSatir, LG_FFF_PP_STLINE> MapSevkFisiSatiri { get; set; }
        public Dictionary<ISeriLotSatiri, LG_FFF_PP_SLTRANS> MapSeriLot { get; set; }
        public LG_FFF_PP_STFICHE Fis { get; set; }

        /// <summary>
        /// The dictionaries are created here so FisOlustur can add to them without null checks.
        /// </summary>
        public UretimStokFisiUretimdenGirisFisiOlusturSonuc()
        {
            this.MapMamul = new Dictionary<UretimMamul, LG_FFF_PP_STLINE>();
            this.MapSevkFisiSatiri = new Dictionary<UretimFisSatir, LG_FFF_PP_STLINE>();
            this.MapSeriLot = new Dictionary<ISeriLotSatiri, LG_FFF_PP_SLTRANS>();
        }
    }
}
