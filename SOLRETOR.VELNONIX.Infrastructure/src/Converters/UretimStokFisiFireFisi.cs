/*
 * Turns the material consumptions of a production record into one outgoing waste stock slip, with
 * its lines and serial/lot movements, built from the ERP model classes. FisOlustur builds the slip
 * header first. It then walks each material consumption, marks up its cost with the expense ratio
 * from MasrafOraniHesapla, and adds a line only when the amount is nonzero. The header totals are
 * filled in from the running sum after the loop. When shipment processing is on, line amounts and
 * serial/lot rows come from the given shipment slip, and the result records which source row
 * produced each slip line or serial/lot movement.
 */
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    /// <summary>
    /// Holds no state: everything comes in through the production record and the parameter object,
    /// so one instance can build any number of slips.
    /// </summary>
    public class UretimStokFisiFireFisi
    {
        /// <summary>
        /// Needs parametreler.FireSevkFisi to be set whenever SevkIsle is true, because both the
        /// slip date and the line amounts are read from it. Returns null, not an empty result, when
        /// no line ends up with a nonzero amount, so callers must check for null before using Fis
        /// or the maps.
        /// </summary>
        public UretimStokFisiFireFisiOlusturSonuc FisOlustur(Uretim uretim, UretimStokFisiFireFisiOlusturParametreler parametreler)
        {
            var sonuc = new UretimStokFisiFireFisiOlusturSonuc();

            // Only material consumptions become lines; expense consumptions matter only through
            // the ratio computed below.
            var satirlar = uretim.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).ToList();

            // The current time drives the slip number and the creation stamp, while the slip date
            // (and the line month and year) comes from the settings below.
            DateTime uretimTarihi = DateTime.Now;
            DateTime fisTarihi;
            // With shipment processing the date is derived from the shipment slip, otherwise from
            // the production record.
            if (parametreler.SevkIsle)
                fisTarihi = UretimERPFisTarihiHesapla.ERPSevkFisiTarihiHesapla(parametreler.SistemAyarlari.ERPSevkFisiTarihi, parametreler.FireSevkFisi);
            else
                fisTarihi = UretimERPFisTarihiHesapla.ERPFisiTarihiHesapla(parametreler.SistemAyarlari.ERPFisTarihi, uretim);

            // Still zero when the header is built; the header totals are overwritten after the
            // loop, once every line is priced.
            double sumTotal = 0;

            // SOURCEINDEX, FACTORYNR and BRANCH take the text before the first comma of their
            // setting and parse it as a short, so a value that does not start with a number throws
            // FormatException. FICHENO comes from the current time down to milliseconds, e.g. 7
            // March at 14:05:09.123 gives FF0307140509123.
            var fis = new LG_FFF_PP_STFICHE()
            {
                GRPCODE = STFICHE_GRPCODE.DigerMalzemeFisi,
                TRCODE = STFICHE_TRCODE.FireFisi,
                IOCODE = IOCODE.Cikis,
                FICHENO = "FF" + uretimTarihi.ToString("MMddHHmmssfff"),
                DATE_ = fisTarihi.Date,
                FTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
                DOCODE = uretim.BelgeNo,
                DOCTRACKINGNR = uretim.DokumanIzlemeNo,
                SPECODE = uretim.FireFisiOzelKodu,
                CYPHCODE = uretim.FireFisiYetkiKodu,
                SOURCEINDEX = short.Parse(uretim.SarfFireAmbari.Split(',')[0]),
                SOURCECOSTGRP = short.Parse(uretim.SarfFireAmbari.Split(',')[0]),
                FACTORYNR = short.Parse(uretim.Fabrika.Split(',')[0]),
                BRANCH = short.Parse(uretim.Isyeri.Split(',')[0]),
                ADDTAXCALC = uretim.EkVergiTutariHesaplansin, //ÖTV hesaplansın mı
                TOTALDISCOUNTED = sumTotal,
                TOTALVAT = 0,     //KDV toplamı
                GROSSTOTAL = sumTotal,
                NETTOTAL = sumTotal,
                GENEXCTYP = 2,     //baz fiyat parite sınıfı
                LINEEXCTYP = uretim.ParaBirimiTur ?? 0, //satır parite sınıfı
                TRCURR = (CURTYPE)(uretim.DovizTuru ?? 0),
                TRRATE = uretim.DovizKuru ?? 1,
                TRNET = 0, //toplam döviz tutarı
                DOCDATE = fisTarihi.Date,
                DOCTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
                SHIPDATE = fisTarihi.Date,
                SHIPTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
                GUID = Guid.NewGuid().ToString().ToUpper(),
                GENEXP1 = uretim.ErpFisUretimAciklamasi,
                GENEXP2 = uretim.UretimAciklamasi2,
                GENEXP3 = uretim.UretimAciklamasi3,
                GENEXP4 = uretim.UretimAciklamasi4,
                CAPIBLOCK_CREADEDDATE = uretimTarihi,
                CAPIBLOCK_CREATEDHOUR = (short)uretimTarihi.TimeOfDay.Hours,
                CAPIBLOCK_CREATEDMIN = (short)uretimTarihi.TimeOfDay.Minutes,
                CAPIBLOCK_CREATEDSEC = (short)uretimTarihi.TimeOfDay.Seconds,
                CAPIBLOCK_CREATEDBY = parametreler.ErpKullaniciId,
                QPRODFCREF = uretim.Id,
                QPRODFCTYP = 1,
                PRODORDERREF = uretim.Id,
                PRODORDERTYP = 1,
                STLINES = new List<LG_FFF_PP_STLINE>()
            };
            // The result holds the same object, so lines and totals added later show up in
            // sonuc.Fis.
            sonuc.Fis = fis;

            // Incremented only when a line is actually added, so line numbers run 1, 2, 3 with no
            // gaps for skipped zero-amount consumptions.
            short ioLineNumber = 1;

            // Computed once over all consumptions of the production record, not just the filtered
            // material list.
            var masrafOrani = MasrafOraniHesapla(uretim.Sarflar);
            foreach (var sarf in satirlar)
            {
                var amount = sarf.FireMiktari;
                double price = sarf.BirimMaliyet ?? 0;
                // Accounts are looked up by card ref and type; a missing entry leaves account ref
                // 0 on the line.
                var kdv = parametreler.MalzemeMuhasebeHesaplari.FirstOrDefault(x => x.CARDREF == sarf.SarfERPId && x.TYP == 1);
                var cari = parametreler.MalzemeMuhasebeHesaplari.FirstOrDefault(x => x.CARDREF == sarf.SarfERPId && x.TYP == 6);
                // Declared inside the loop, so a consumption without a variant code gets 0 rather
                // than the previous line's variant.
                int varyantId = 0;

                var sevkFisiSatirlari = new List<UretimFisSatir>();
                if (parametreler.SevkIsle)
                {
                    //Satırdaki kalemi gönderiyorsak stok fişinde satırı 0 miktarda bırak sadece üründe gönderilen miktar kadar miktar bırak ve MapSevkFisiSatiri ekle
                    sevkFisiSatirlari = parametreler.FireSevkFisi.Satirlar.Where(x => x.UretimHareketId == sarf.Id).ToList();
                    // An empty list sums to 0, so a consumption with no shipment lines is skipped
                    // entirely.
                    amount = sevkFisiSatirlari.Sum(x => x.Miktar);
                }

                // Zero-amount consumptions add no line, no map entries and nothing to the total.
                if (amount != 0)
                {
                    if (parametreler.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.SatirlaraDagitilsin || parametreler.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.SatirlaraDagitilsinVeMahsupFisineIslensin)
                    {
                        // Marks up the unit cost by the expense ratio: a unit cost of 10 with a
                        // ratio of 0.2 becomes a price of 12.
                        price += price * masrafOrani;
                    }

                    if (!string.IsNullOrWhiteSpace(sarf.VaryantKodu))
                    {
                        var varyant = parametreler.Varyantlar.FirstOrDefault(x => x.CODE == sarf.VaryantKodu);
                        // An unknown variant code stops the whole slip rather than writing the
                        // line without a variant.
                        if (varyant == null)
                            throw new InvalidOperationException($"Fire varyantı bulunamadı. Üretim No: {uretim.UretimNo}. Sarf: {sarf.SarfKodu}. Varyant: {sarf.VaryantKodu}");
                        varyantId = varyant.LOGICALREF;
                    }

                    // E.g. amount 5 at price 12 gives 60, which is also used as the line's VAT
                    // base and net.
                    var total = amount * price;
                    sumTotal += total;

                    // Unit conversion factors fall back to the consumption's multipliers when no
                    // explicit value is stored.
                    var uinfo1 = sarf.Uinfo1 == null ? sarf.Carpan1 : (double)sarf.Uinfo1;
                    var uinfo2 = sarf.Uinfo2 == null ? sarf.Carpan2 : (double)sarf.Uinfo2;
                    // Date, time, slip type, factory, currency and production references are
                    // copied from the header, which is why the header is fully built before the
                    // loop.
                    var stline = new LG_FFF_PP_STLINE()
                    {
                        STOCKREF = sarf.SarfERPId,
                        LINETYPE = STLINE_LINETYPE.Malzeme,
                        TRCODE = (short)fis.TRCODE,
                        DATE_ = fis.DATE_,
                        FTIME = fis.FTIME,
                        SOURCEINDEX = short.Parse(sarf.Ambar.Split(',')[0]),
                        FACTORYNR = fis.FACTORYNR,
                        IOCODE = IOCODE.Cikis,
                        STFICHELNNO = ioLineNumber++,
                        ACCOUNTREF = cari?.ACCOUNTREF ?? 0,
                        VATACCREF = kdv?.ACCOUNTREF ?? 0,
                        AMOUNT = amount,
                        PRICE = price,
                        TOTAL = total,
                        TRCURR = fis.TRCURR,
                        TRRATE = fis.TRRATE,
                        UOMREF = sarf.BirimId,
                        USREF = sarf.BirimSetiId,
                        UINFO1 = uinfo1,
                        UINFO2 = uinfo2,
                        VATMATRAH = total,
                        LINENET = total,
                        MONTH_ = (short)fisTarihi.Month,
                        YEAR_ = (short)fisTarihi.Year,
                        GUID = Guid.NewGuid().ToString().ToUpper(),
                        LINEEXP = sarf.EkAciklama,
                        SPECODE = sarf.ERPHareketOzelKodu,
                        SPECODE2 = parametreler.SistemAyarlari.UretimCikisIzleme == UretimCikisIzleme.LogoHareketOzelKod2 ? uretim.UretimIzlemeNo : sarf.ERPHareketOzelKodu2,//Çıkış
                        VARIANTREF = varyantId,
                        OUTPUTIDCODE = uretim.UretimIzlemeNo,
                        CENTERREF = sarf.MasrafMerkeziId,
                        VATCENTERREF = sarf.MasrafMerkeziId,
                        PRCENTERREF = sarf.MasrafMerkeziId,
                        PRVATCENREF = sarf.MasrafMerkeziId,
                        QPRODFCREF = fis.QPRODFCREF,
                        QPRODFCTYP = fis.QPRODFCTYP,
                        PRODORDERREF = fis.PRODORDERREF,
                        PRODORDERTYP = fis.PRODORDERTYP,
                        SLTRANS = new List<LG_FFF_PP_SLTRANS>()
                    };

                    // A shipment slip, when given, replaces the production tracking number on the
                    // line. Under the same setting used above, it also replaces SPECODE2.
                    if (parametreler.FireSevkFisi != null)
                    {
                        stline.OUTPUTIDCODE = parametreler.FireSevkFisi.SevkFisiIzlemeNo;
                        if (parametreler.SistemAyarlari.UretimCikisIzleme == UretimCikisIzleme.LogoHareketOzelKod2)
                            stline.SPECODE2 = parametreler.FireSevkFisi.SevkFisiIzlemeNo;
                    }

                    // Dictionary.Add throws if the same consumption or shipment line is mapped
                    // twice.
                    sonuc.MapSarf.Add(sarf, stline);
                    sevkFisiSatirlari.ForEach(sevkFisiSatiri =>
                    {
                        sonuc.MapSevkFisiSatiri.Add(sevkFisiSatiri, stline);
                    });

                    // Only waste-type serial/lot rows belonging to this consumption are used.
                    var serilots = parametreler.SeriLotlar.Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Fire && x.UretimSarfId == sarf.Id).ToList();
                    // With shipment processing, rows are further limited to UretimSeriLot
                    // instances on the given shipment slip; rows of other ISeriLotSatiri types
                    // drop out here.
                    if (parametreler.SevkIsle)
                        serilots = serilots.OfType<UretimSeriLot>().Where(x => x.UretimFisId == parametreler.FireSevkFisi.ID).Cast<ISeriLotSatiri>().ToList();

                    // Serial/lot line numbers restart at 1 for every stock line.
                    short stSlLineNumber = 1;
                    foreach (var serilot in serilots)
                    {
                        // MAINAMOUNT converts the row quantity with the consumption's multipliers:
                        // quantity 6 with Carpan1 2 and Carpan2 1 gives 3.
                        var slTrans = new LG_FFF_PP_SLTRANS()
                        {
                            LINENR = stSlLineNumber++,
                            ITEMREF = stline.STOCKREF,
                            DATE_ = stline.DATE_,
                            IOCODE = stline.IOCODE,
                            INVENNO = stline.SOURCEINDEX,
                            FICHETYPE = stline.TRCODE,
                            SLTYPE = serilot.SeriLotTuru == SeriNoLotTuru.LotNumarasi ? SERILOTN_SLTYPE.LotNumarasi : SERILOTN_SLTYPE.SeriNumarasi,
                            SLREF = serilot.SeriLotId,
                            MAINAMOUNT = serilot.Miktar / sarf.Carpan1 * sarf.Carpan2,
                            UOMREF = serilot.BirimId,
                            AMOUNT = serilot.Miktar,
                            REMLNUNITAMNT = serilot.Miktar,
                            UINFO1 = sarf.Carpan1,
                            UINFO2 = sarf.Carpan2,
                            EXPDATE = serilot.SonKullanmaTarihi,
                            GUID = Guid.NewGuid().ToString().ToUpper(),
                            PRDORDREF = fis.PRODORDERREF
                        };
                        // Links the outgoing movement to the stock line and serial/lot movement it
                        // draws from, for the row's full quantity.
                        slTrans.INTRANSREF = serilot.KaynakStokFisSatiriId;
                        slTrans.INSLTRANSREF = serilot.KaynakSeriLotHareketiId;
                        slTrans.INSLAMOUNT = serilot.Miktar;

                        stline.SLTRANS.Add(slTrans);

                        sonuc.MapSeriLot.Add(serilot, slTrans);
                    }

                    // Added after its serial/lot rows, so the line is complete when it joins the
                    // slip.
                    fis.STLINES.Add(stline);
                }
            }

            fis.TOTALDISCOUNTED = sumTotal;
            fis.GROSSTOTAL = sumTotal;
            fis.NETTOTAL = sumTotal;
            fis.NETTOTAL = sumTotal;
            // The foreign-currency net is the local net divided by the rate, or 0 when the rate is
            // 0 or negative; the rate defaults to 1 above, so a net of 60 then stays 60.
            fis.TRNET = fis.TRRATE > 0 ? fis.NETTOTAL / fis.TRRATE : 0;

            // When nothing was added, the header and maps are discarded.
            if (fis.STLINES.Count == 0)
                return null;

            return sonuc;
        }

        /// <summary>
        /// Returns total expense cost divided by total material cost over the given consumptions,
        /// counting missing costs as 0. E.g. material costs of 100 and expense costs of 20 give
        /// 0.2. When material cost sums to 0, the method returns 1 rather than dividing by zero.
        /// </summary>
        private double MasrafOraniHesapla(IEnumerable<UretimSarf> satirlar)
        {
            var giden = satirlar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Maliyet ?? 0);
            var gelen = satirlar.Where(x => x.Tur == SarfTuru.Masraf).Sum(x => x.Maliyet ?? 0);
            if (giden == 0)
                return 1;
            return gelen / giden;
        }
    }

    /// <summary>
    /// Carries the built slip plus maps from each source row to the ERP record created for it, so
    /// the caller can tie records back to consumptions, shipment lines and serial/lot rows.
    /// </summary>
    public class UretimStokFisiFireFisiOlusturSonuc
    {
        public LG_FFF_PP_STFICHE Fis { get; set; }
        public Dictionary<UretimSarf, LG_FFF_PP_STLINE> MapSarf { get; set; }
        public Dictionary<UretimFisSatir, LG_FFF_PP_STLINE> MapSevkFisiSatiri { get; set; }
        public Dictionary<ISeriLotSatiri, LG_FFF_PP_SLTRANS> MapSeriLot { get; set; }

        /// <summary>
        /// The maps start empty so FisOlustur can add to them directly.
        /// </summary>
        public UretimStokFisiFireFisiOlusturSonuc()
        {
            MapSarf = new Dictionary<UretimSarf, LG_FFF_PP_STLINE>();
            MapSevkFisiSatiri = new Dictionary<UretimFisSatir, LG_FFF_PP_STLINE>();
            MapSeriLot = new Dictionary<ISeriLotSatiri, LG_FFF_PP_SLTRANS>();
        }
    }

    /// <summary>
    /// Inputs besides the production record: lookup lists searched per line, the ERP user stamped
    /// on the slip, and the shipment settings.
    /// </summary>
    public class UretimStokFisiFireFisiOlusturParametreler
    {
        public List<LG_FFF_CRDACREF> MalzemeMuhasebeHesaplari { get; set; }
        public List<LG_FFF_VARIANT> Varyantlar { get; set; }
        /// <summary>
        /// Filtered per line by record type and consumption id, and also by shipment slip id when
        /// shipment processing is on.
        /// </summary>
        public List<ISeriLotSatiri> SeriLotlar { get; set; }
        public short ErpKullaniciId { get; set; }
        /// <summary>
        /// When true, line amounts, the slip date and serial/lot rows come from FireSevkFisi, which
        /// must then be set.
        /// </summary>
        public bool SevkIsle { get; set; }
        /// <summary>
        /// Also read when SevkIsle is false: if it is set, its tracking number goes onto every
        /// line.
        /// </summary>
        public URETIMFIS FireSevkFisi { get; set; }
        public SistemAyarlari SistemAyarlari { get; set; }
    }
}
