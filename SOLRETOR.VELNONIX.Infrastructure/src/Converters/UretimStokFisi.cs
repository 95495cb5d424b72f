/*
 * Builds a Logo consumption stock slip from a production record: one header, one stock line for
 * each material-type consumption row, and serial/lot movements under each line. FisOlustur first
 * picks the slip date, which depends on whether dispatch slips are processed. It then walks the
 * consumption rows, pricing each one with the overhead ratio from MasrafOraniHesapla, and matches
 * each row to its accounting references, variant and serial/lot rows from the parameter bag. It
 * returns the slip together with three maps that link each source row to the Logo row built from
 * it. Header totals start at zero and are overwritten with the summed line totals once the loop
 * ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    /// <summary>
    /// Input bag for FisOlustur. MalzemeMuhasebeHesaplari and SeriLotlar are read for every
    /// material row, and Varyantlar is read whenever a row has a variant code. When SevkIsle is
    /// true, SarfSevkFisi is dereferenced, while FireSevkFisi is always optional.
    /// </summary>
    public class UretimStokFisiSarfFisiOlusturParametreler
    {
        /// <summary>
        /// Matched on CARDREF equal to the row's SarfERPId. TYP 1 supplies VATACCREF and TYP 5
        /// supplies ACCOUNTREF; the first match wins, and a missing match yields 0.
        /// </summary>
        public List<LG_FFF_CRDACREF> MalzemeMuhasebeHesaplari { get; set; }

        /// <summary>
        /// Searched by CODE. A variant code with no match here throws InvalidOperationException.
        /// </summary>
        public List<LG_FFF_VARIANT> Varyantlar { get; set; }

        /// <summary>
        /// Only rows with KayitTuru Sarf and a matching UretimSarfId are used. Under SevkIsle, only
        /// UretimSeriLot instances tied to SarfSevkFisi are kept.
        /// </summary>
        public List<ISeriLotSatiri> SeriLotlar { get; set; }

        public short ErpKullaniciId { get; set; }

        /// <summary>
        /// Switches three things together: the date rule, the quantity source (dispatch rows
        /// instead of Miktar minus FireMiktari) and the serial/lot filter.
        /// </summary>
        public bool SevkIsle { get; set; }

        /// <summary>
        /// Its SevkFisiIzlemeNo overrides OUTPUTIDCODE on every line whenever it is non-null, even
        /// if SevkIsle is false.
        /// </summary>
        public URETIMFIS SarfSevkFisi { get; set; }

        /// <summary>
        /// Its rows for a consumption row are subtracted from the dispatched quantity. A null value
        /// means nothing is subtracted.
        /// </summary>
        public URETIMFIS FireSevkFisi { get; set; }

        public SistemAyarlari SistemAyarlari { get; set; }
    }

    /// <summary>
    /// Output of FisOlustur. Each map uses Dictionary.Add, so a key reached twice throws
    /// ArgumentException.
    /// </summary>
    public class UretimStokFisiSarfFisiOlusturSonuc
    {
        /// <summary>
        /// Eşleme: VELNONIX ÜretimSarf satırı -> LOGO stok fiş satırı.
        /// </summary>
        public Dictionary<UretimSarf, LG_FFF_PP_STLINE> MapSarf { get; set; }

        /// <summary>
        /// Eşleme: VELNONIX çıkış fiş satırı (sevk/fire/sarf fişi satırı) -> LOGO stok fiş satırı.
        /// </summary>
        public Dictionary<UretimFisSatir, LG_FFF_PP_STLINE> MapSevkFisiSatiri { get; set; }

        /// <summary>
        /// VELNONIX seri/lot satırı -> LOGO seri/lot hareket satırı.
        /// </summary>
        public Dictionary<ISeriLotSatiri, LG_FFF_PP_SLTRANS> MapSeriLot { get; set; }

        public LG_FFF_PP_STFICHE Fis { get; set; }

        /// <summary>
        /// The maps start empty so callers can read them even when no line is produced.
        /// </summary>
        public UretimStokFisiSarfFisiOlusturSonuc()
        {
            MapSarf = new Dictionary<UretimSarf, LG_FFF_PP_STLINE>();
            MapSevkFisiSatiri = new Dictionary<UretimFisSatir, LG_FFF_PP_STLINE>();
            MapSeriLot = new Dictionary<ISeriLotSatiri, LG_FFF_PP_SLTRANS>();
        }
    }

    public class UretimStokFisiSarfFisi
    {
        /// <summary>
        /// Builds the header, then for each material row computes quantity, cost, accounts and
        /// variant, creates the line, attaches serial/lot movements and records the mappings.
        /// </summary>
        public UretimStokFisiSarfFisiOlusturSonuc FisOlustur(Uretim uretim, UretimStokFisiSarfFisiOlusturParametreler parametreler)
        {
            var sonuc = new UretimStokFisiSarfFisiOlusturSonuc();

            // Used only for the slip number and the creation stamp. For example, 14 March
            // 09:05:07.123 gives FICHENO "SF0314090507123".
            var now = DateTime.Now;

            // Replaced on both branches below.
            DateTime fisTarihi = DateTime.Now;
            if (parametreler.SevkIsle)
            {
                fisTarihi = UretimERPFisTarihiHesapla.ERPSevkFisiTarihiHesapla(parametreler.SistemAyarlari.ERPSevkFisiTarihi, parametreler.SarfSevkFisi);
            }
            else
            {
                fisTarihi = UretimERPFisTarihiHesapla.ERPFisiTarihiHesapla(parametreler.SistemAyarlari.ERPFisTarihi, uretim);
            }

            double netTutar = 0;

            // Warehouse, factory and branch take the text before the first comma, so "3,Main"
            // becomes 3. A non-numeric first part makes short.Parse throw. A missing exchange rate
            // defaults to 1.
            LG_FFF_PP_STFICHE fis = new LG_FFF_PP_STFICHE()
            {
                GRPCODE = STFICHE_GRPCODE.DigerMalzemeFisi,
                TRCODE = STFICHE_TRCODE.SarfFisi,
                IOCODE = IOCODE.Cikis,

                FICHENO = $"SF{now:MMddHHmmssfff}",
                DATE_ = fisTarihi.Date,
                FTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
                DOCODE = uretim.BelgeNo,
                DOCTRACKINGNR = uretim.DokumanIzlemeNo,
                SPECODE = uretim.SarfFisiOzelKodu,
                CYPHCODE = uretim.SarfFisiYetkiKodu,

                SOURCEINDEX = short.Parse(uretim.SarfFireAmbari.Split(',')[0]),
                SOURCECOSTGRP = short.Parse(uretim.SarfFireAmbari.Split(',')[0]),
                FACTORYNR = short.Parse(uretim.Fabrika.Split(',')[0]),
                BRANCH = short.Parse(uretim.Isyeri.Split(',')[0]),

                ADDTAXCALC = uretim.EkVergiTutariHesaplansin,
                TOTALDISCOUNTED = netTutar,
                TOTALVAT = 0,
                GROSSTOTAL = netTutar,
                NETTOTAL = netTutar,
                GENEXCTYP = 2,

                LINEEXCTYP = uretim.ParaBirimiTur ?? 0,
                TRCURR = (CURTYPE)(uretim.DovizTuru ?? 0),
                TRRATE = uretim.DovizKuru ?? 1,
                TRNET = 0,

                DOCDATE = fisTarihi.Date,
                DOCTIME = fisTarihi.TimeOfDay.ToLogoInt32(),
                SHIPDATE = fisTarihi.Date,
                SHIPTIME = fisTarihi.TimeOfDay.ToLogoInt32(),

                GUID = Guid.NewGuid().ToString().ToUpper(),
                GENEXP1 = uretim.ErpFisUretimAciklamasi,
                GENEXP2 = uretim.UretimAciklamasi2,
                GENEXP3 = uretim.UretimAciklamasi3,
                GENEXP4 = uretim.UretimAciklamasi4,

                CAPIBLOCK_CREADEDDATE = now,
                CAPIBLOCK_CREATEDHOUR = (short)now.TimeOfDay.Hours,
                CAPIBLOCK_CREATEDMIN = (short)now.TimeOfDay.Minutes,
                CAPIBLOCK_CREATEDSEC = (short)now.TimeOfDay.Seconds,
                CAPIBLOCK_CREATEDBY = parametreler.ErpKullaniciId,

                QPRODFCREF = uretim.Id,
                QPRODFCTYP = (short)OperasyonFisTip.UretimFis,
                PRODORDERREF = uretim.Id,
                PRODORDERTYP = (short)UretimEmriTip.Uretim,

                STLINES = new List<LG_FFF_PP_STLINE>()
            };

            // Set before the loop; lines are added to this same header object afterwards.
            sonuc.Fis = fis;

            // Incremented inside the line initializer, so rows skipped by the continue below use
            // up no number.
            short satirNo = 1;

            // Computed once over all rows, including expense rows, which never become lines
            // themselves.
            double masrafOrani = this.MasrafOraniHesapla(uretim.Sarflar);
            foreach (var sarf in uretim.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                // Default quantity, for example Miktar 10 minus FireMiktari 2 gives 8.
                double miktar = sarf.Miktar - sarf.FireMiktari;
                double birimMaliyet = sarf.BirimMaliyet ?? 0;

                LG_FFF_CRDACREF muhHesapVandS = parametreler.MalzemeMuhasebeHesaplari.FirstOrDefault(x => x.CARDREF == sarf.SarfERPId && x.TYP == 1);
                LG_FFF_CRDACREF muhHesapStok = parametreler.MalzemeMuhasebeHesaplari.FirstOrDefault(x => x.CARDREF == sarf.SarfERPId && x.TYP == 5);

                int varyantRef = 0;

                List<UretimFisSatir> sevkFisiSatirlari = new List<UretimFisSatir>();
                // Quantity becomes the sum of dispatch rows minus the sum of waste rows, for
                // example 5 + 3 − 1 = 7. An exact zero skips the row with no line or map entry,
                // but a negative result is still written.
                if (parametreler.SevkIsle)
                {
                    sevkFisiSatirlari = parametreler.SarfSevkFisi.Satirlar.Where(x => x.UretimHareketId == sarf.Id).ToList();
                    miktar = sevkFisiSatirlari.Sum(x => x.Miktar);
                    var fireSevkFisiSatirlari = parametreler.FireSevkFisi?.Satirlar.Where(x => x.UretimHareketId == sarf.Id).ToList();
                    if (fireSevkFisiSatirlari?.Count > 0)
                    {
                        miktar -= fireSevkFisiSatirlari.Sum(x => x.Miktar);
                    }
                    if (miktar == 0)
                    {
                        continue;
                    }
                }

                //Maliyet Oranı
                if (parametreler.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.SatirlaraDagitilsin || parametreler.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.SatirlaraDagitilsinVeMahsupFisineIslensin)
                {
                    // Adds the overhead share to the unit cost, for example 20 plus 20 × 0.25
                    // gives 25.
                    birimMaliyet += (birimMaliyet * masrafOrani);
                }

                if (!string.IsNullOrWhiteSpace(sarf.VaryantKodu))
                {
                    var varyant = parametreler.Varyantlar.FirstOrDefault(x => x.CODE == sarf.VaryantKodu);
                    if (varyant == null)
                    {
                        throw new InvalidOperationException($"Sarf varyantı bulunamadı. Üretim No: {uretim.UretimNo}. Sarf: {sarf.SarfKodu}. Varyant: {sarf.VaryantKodu}");
                    }
                    varyantRef = varyant.LOGICALREF;
                }

                // Line total after overhead. It is summed into the header totals.
                double netTutar2 = miktar * birimMaliyet;
                netTutar += netTutar2;

                // An explicit Uinfo value takes precedence, otherwise the unit multiplier is used.
                double uinfo1 = sarf.Uinfo1 ?? (double)sarf.Carpan1;
                double uinfo2 = sarf.Uinfo2 ?? (double)sarf.Carpan2;

                // Date, time, factory, currency and production references are copied from the
                // header. The warehouse comes from the first comma part of the row's Ambar.
                // SPECODE2 carries the production tracking number only under the
                // LogoHareketOzelKod2 setting.
                LG_FFF_PP_STLINE stok = new LG_FFF_PP_STLINE()
                {
                    STOCKREF = sarf.SarfERPId,
                    LINETYPE = STLINE_LINETYPE.Malzeme,
                    STFICHELNNO = satirNo++,
                    TRCODE = (short)fis.TRCODE,
                    DATE_ = fis.DATE_,
                    FTIME = fis.FTIME,
                    SOURCEINDEX = short.Parse(sarf.Ambar.Split(',')[0]),
                    FACTORYNR = fis.FACTORYNR,
                    IOCODE = IOCODE.Cikis,

                    ACCOUNTREF = muhHesapStok?.ACCOUNTREF ?? 0,
                    VATACCREF = muhHesapVandS?.ACCOUNTREF ?? 0,

                    AMOUNT = miktar,
                    PRICE = birimMaliyet,
                    TOTAL = netTutar2,
                    TRCURR = fis.TRCURR,
                    TRRATE = fis.TRRATE,
                    UOMREF = sarf.BirimId,
                    USREF = sarf.BirimSetiId,
                    UINFO1 = uinfo1,
                    UINFO2 = uinfo2,

                    VATMATRAH = netTutar2,
                    LINENET = netTutar2,
                    MONTH_ = (short)fisTarihi.Month,
                    YEAR_ = (short)fisTarihi.Year,
                    GUID = Guid.NewGuid().ToString().ToUpper(),
                    LINEEXP = sarf.EkAciklama,

                    SPECODE = sarf.ERPHareketOzelKodu,
                    SPECODE2 = parametreler.SistemAyarlari.UretimCikisIzleme == UretimCikisIzleme.LogoHareketOzelKod2 ? uretim.UretimIzlemeNo : sarf.ERPHareketOzelKodu2,
                    VARIANTREF = varyantRef,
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

                sonuc.MapSarf.Add(sarf, stok);

                // Runs after the initializer, so it overrides OUTPUTIDCODE and, under the same
                // setting, SPECODE2.
                if (parametreler.SarfSevkFisi != null)
                {
                    stok.OUTPUTIDCODE = parametreler.SarfSevkFisi.SevkFisiIzlemeNo;
                    if (parametreler.SistemAyarlari.UretimCikisIzleme == UretimCikisIzleme.LogoHareketOzelKod2)
                    {
                        stok.SPECODE2 = parametreler.SarfSevkFisi.SevkFisiIzlemeNo;
                    }
                }

                // Several dispatch rows can point to the same line.
                sevkFisiSatirlari.ForEach(sevkFisiSatiri =>
                {
                    sonuc.MapSevkFisiSatiri.Add(sevkFisiSatiri, stok);
                });

                var seriLotlar = parametreler.SeriLotlar.Where(x => x.KayitTuru == UretimSeriLotKayitTuru.Sarf && x.UretimSarfId == sarf.Id).ToList();

                if (parametreler.SevkIsle)
                {
                    // OfType drops any ISeriLotSatiri that is not an UretimSeriLot, then keeps
                    // only the rows of the current consumption dispatch slip.
                    seriLotlar = seriLotlar.OfType<UretimSeriLot>().Where(x => x.UretimFisId == parametreler.SarfSevkFisi.ID).Cast<ISeriLotSatiri>().ToList();
                }

                // Numbering restarts at 1 for each stock line.
                short slSatirNo = 1;
                foreach (var seriLot in seriLotlar)
                {
                    // MAINAMOUNT is Miktar / Carpan1 × Carpan2, for example 6 / 2 × 1 = 3. UINFO1
                    // and UINFO2 use the multipliers even when the line used Uinfo overrides.
                    LG_FFF_PP_SLTRANS seriLotHareketi = new LG_FFF_PP_SLTRANS()
                    {
                        INTRANSREF = seriLot.KaynakStokFisSatiriId,
                        INSLTRANSREF = seriLot.KaynakSeriLotHareketiId,
                        INSLAMOUNT = seriLot.Miktar,
                        LINENR = slSatirNo++,

                        ITEMREF = stok.STOCKREF,
                        DATE_ = stok.DATE_,
                        IOCODE = stok.IOCODE,
                        INVENNO = stok.SOURCEINDEX,
                        FICHETYPE = stok.TRCODE,
                        SLTYPE = seriLot.SeriLotTuru == SeriNoLotTuru.SeriNumarasi ? SERILOTN_SLTYPE.SeriNumarasi : SERILOTN_SLTYPE.LotNumarasi,
                        SLREF = seriLot.SeriLotId,
                        MAINAMOUNT = (seriLot.Miktar / sarf.Carpan1) * sarf.Carpan2,
                        UOMREF = seriLot.BirimId,
                        AMOUNT = seriLot.Miktar,
                        REMLNUNITAMNT = seriLot.Miktar,
                        UINFO1 = sarf.Carpan1,
                        UINFO2 = sarf.Carpan2,
                        EXPDATE = seriLot.SonKullanmaTarihi,
                        GUID = Guid.NewGuid().ToString().ToUpper(),
                        PRDORDREF = fis.PRODORDERREF,
                    };

                    stok.SLTRANS.Add(seriLotHareketi);

                    sonuc.MapSeriLot.Add(seriLot, seriLotHareketi);
                }

                // Added only after its serial/lot movements are attached.
                fis.STLINES.Add(stok);
            }

            // The exchange-rate total divides the net total by the rate, for example 1000 / 25 =
            // 40. A rate that is not positive gives 0.
            fis.TOTALDISCOUNTED = netTutar;
            fis.GROSSTOTAL = netTutar;
            fis.NETTOTAL = netTutar;
            fis.NETTOTAL = netTutar;
            fis.TRNET = fis.TRRATE > 0 ? fis.NETTOTAL / fis.TRRATE : 0;

            return sonuc;
        }

        /// <summary>
        /// Returns the sum of expense costs divided by the sum of material costs, with a null
        /// Maliyet counted as 0, for example 250 / 1000 = 0.25. When material cost is zero it
        /// returns 1, so each unit cost doubles under the distributing settings.
        /// </summary>
        double MasrafOraniHesapla(IEnumerable<UretimSarf> satirlar)
        {
            double hammaddeMaliyet = satirlar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Maliyet ?? 0);
            double masrafMerkeziMaliyet = satirlar.Where(x => x.Tur == SarfTuru.Masraf).Sum(x => x.Maliyet ?? 0);

            if (hammaddeMaliyet == 0)
            {
                return 1;
            }

            return masrafMerkeziMaliyet / hammaddeMaliyet;
        }
    }
}
