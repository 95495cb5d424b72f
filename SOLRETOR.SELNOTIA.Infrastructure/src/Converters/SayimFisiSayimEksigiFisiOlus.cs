/*
 * Builds a stock slip of type Sayim_EksigiFisi, with outgoing IOCODE, from a SayimFisi: a header
 * stamped with the slip's number, date and warehouse and with the current time and ERP user, then
 * one line per count line whose resulting quantity is positive. For a line tracked by serial/lot
 * or by stock location, the quantity is rebuilt from the sources of each tracking entry. Each
 * source becomes its own LG_FFF_PP_SLTRANS, and the result maps that source to its transaction.
 * When no line survives, the result carries no slip, so callers must check StokFisi before using
 * it.
 */
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

/// <summary>
/// Result of StokFisiOlustur: the built slip, if any, plus the pairing of each tracking source with
/// the serial/lot transaction made from it.
/// </summary>
public class SayimFisiSayimEksigiFisiOlusturSonuc
{
    /// <summary>
    /// Stays null when every line ended with a quantity of zero or less.
    /// </summary>
    public LG_FFF_PP_STFICHE? StokFisi { get; set; }

    /// <summary>
    /// Filled only for lines that take the tracked branch; lets a caller pair each
    /// SayimFisSatiriIzlemeKaynak with the LG_FFF_PP_SLTRANS built from it.
    /// </summary>
    public Dictionary<SayimFisSatiriIzlemeKaynak, LG_FFF_PP_SLTRANS> MapSayimFisSatiriIzlemeKaynak { get; set; }

    public SayimFisiSayimEksigiFisiOlusturSonuc()
    {
        // Starts empty, so callers can read the map without a null check even when nothing was
        // tracked.
        MapSayimFisSatiriIzlemeKaynak = [];
    }
}

public static class SayimFisiSayimEksigiFisi
{
    public static SayimFisiSayimEksigiFisiOlusturSonuc StokFisiOlustur(SayimFisi fis, KullaniciParametreleri kullaniciParametreleri)
    {
        var sonuc = new SayimFisiSayimEksigiFisiOlusturSonuc();

        // Read once, so the ship, document and creation stamps below all share the same instant.
        DateTime now = DateTime.Now;
        // The slip's own date feeds DATE_, FTIME and each line's MONTH_/YEAR_, while now feeds the
        // ship, document and creation stamps.
        DateTime fisDateTime = fis.FisTarihi;

        var stokFisi = new LG_FFF_PP_STFICHE
        {
            GRPCODE = STFICHE_GRPCODE.PerakendeSatisFisi,
            TRCODE = STFICHE_TRCODE.Sayim_EksigiFisi,
            IOCODE = IOCODE.AmbarCikis,
            FICHENO = fis.FisNo,
            DATE_ = fisDateTime.Date,
            FTIME = fisDateTime.TimeOfDay.ToLogoInt32(),
            DOCODE = fis.BelgeNo,
            SPECODE = fis.OzelKod,
            SHIPDATE = now.Date,
            SHIPTIME = now.TimeOfDay.ToLogoInt32(),
            GUID = Guid.NewGuid().ToString().ToUpper(),
            DOCDATE = now.Date,
            DOCTIME = now.TimeOfDay.ToLogoInt32(),
            BRANCH = fis.IsyeriNo,
            SOURCEINDEX = fis.AmbarNo,
            SOURCECOSTGRP = fis.AmbarNo,
            GENEXCTYP = (short)fis.DovizTuruGenel,
            LINEEXCTYP = (short)fis.DovizTuruSatirlar,
            CAPIBLOCK_CREATEDBY = kullaniciParametreleri.ERPKullaniciNo,
            CAPIBLOCK_CREADEDDATE = now,
            CAPIBLOCK_CREATEDHOUR = (short)now.Hour,
            CAPIBLOCK_CREATEDMIN = (short)now.Minute,
            CAPIBLOCK_CREATEDSEC = (short)now.Second,
            RECSTATUS = 1
        };

        // Each description is copied only when it has visible text; a null or blank one leaves the
        // matching GENEXP field as the model set it.
        if (!string.IsNullOrWhiteSpace(fis.GenelAciklama1))
            stokFisi.GENEXP1 = fis.GenelAciklama1;

        if (!string.IsNullOrWhiteSpace(fis.GenelAciklama2))
            stokFisi.GENEXP2 = fis.GenelAciklama2;

        if (!string.IsNullOrWhiteSpace(fis.GenelAciklama3))
            stokFisi.GENEXP3 = fis.GenelAciklama3;

        if (!string.IsNullOrWhiteSpace(fis.GenelAciklama4))
            stokFisi.GENEXP4 = fis.GenelAciklama4;

        if (!string.IsNullOrWhiteSpace(fis.GenelAciklama5))
            stokFisi.GENEXP5 = fis.GenelAciklama5;

        stokFisi.STLINES = [];

        short lineNr = 1;
        foreach (SayimFisSatiri satir in fis.Satirlar)
        {
            // An untracked line keeps the shortage quantity and Tutar as given; a tracked line has
            // AMOUNT and TOTAL replaced below.
            var stok = new LG_FFF_PP_STLINE()
            {
                STOCKREF = satir.MalzemeId,
                TRCODE = (short)stokFisi.TRCODE,
                DATE_ = stokFisi.DATE_,
                FTIME = stokFisi.FTIME,
                GLOBTRANS = STLINE_GLOBTRANS.SeriMasrafDagitimi,
                IOCODE = IOCODE.Cikis,
                AMOUNT = satir.SayimEksigiMiktari,
                PRICE = satir.BirimFiyat,
                TOTAL = satir.Tutar,
                UOMREF = satir.BirimId,
                USREF = satir.BirimSetiId,
                UINFO1 = satir.Carpan1,
                UINFO2 = satir.Carpan2,
                SOURCEINDEX = satir.AmbarNo,
                SOURCECOSTGRP = satir.AmbarNo,
                MONTH_ = (short)fisDateTime.Month,
                YEAR_ = (short)fisDateTime.Year,
                OUTPUTIDCODE = satir.IzlemeNumarasi,
                SPECODE = satir.HareketOzelKodu,
                SPECODE2 = satir.HareketOzelKodu2,
                VARIANTREF = (int)(satir.VaryantId ?? 0),
                GUID = satir.Guid,
                LINEEXP = satir.SatirAciklamasi
            };

            // True when the material uses any tracking type or stock location tracking. For
            // example, entries whose sources hold 3 and 2 give AMOUNT 5, and at PRICE 10 they give
            // TOTAL 50.
            if (satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor || satir.StokYeriTakibi)
            {
                stok.AMOUNT = 0;
                // Restarts at 1 for each stock line and runs on across all of its tracking
                // entries, so two entries with 2 and 1 sources number 1, 2, 3.
                short slLineNr = 1;

                for (int i = 0; i < satir.Izlemeler.Count; i++)
                {
                    SayimFisSatiriIzleme satirIzleme = satir.Izlemeler[i];

                    // An entry's own shortage only decides whether it counts; the quantities come
                    // from its sources.
                    if (satirIzleme.SayimEksigiMiktari != 0)
                    {
                        foreach (SayimFisSatiriIzlemeKaynak satirIzlemeKaynak in satirIzleme.Kaynaklar)
                        {
                            // INTRANSREF and INSLTRANSREF tie this outgoing to the source's ERP
                            // stock line and serial/lot transaction. MAINAMOUNT converts the
                            // source quantity by the line's multipliers, e.g. 12 / 12 * 1 = 1, and
                            // needs a nonzero Carpan1.
                            var sltrans = new LG_FFF_PP_SLTRANS()
                            {
                                INTRANSREF = satirIzlemeKaynak.KaynakStokFisSatiriErpId,
                                INSLTRANSREF = satirIzlemeKaynak.KaynakSeriLotHareketiErpId,
                                LINENR = slLineNr++,
                                ITEMREF = satirIzleme.MalzemeId,
                                DATE_ = stokFisi.DATE_,
                                IOCODE = stok.IOCODE,
                                INVENNO = stok.SOURCEINDEX,
                                FICHETYPE = stok.TRCODE,
                                SLTYPE = (SERILOTN_SLTYPE)satirIzleme.SeriLotTuru,
                                SLREF = satirIzleme.SeriLotId,
                                LOCREF = satirIzleme.ERPStokYeriId,
                                MAINAMOUNT = satirIzlemeKaynak.Miktar / satir.Carpan1 * satir.Carpan2,
                                UOMREF = satirIzleme.BirimId,
                                AMOUNT = satirIzlemeKaynak.Miktar,
                                EXPDATE = satirIzleme.SonKullanmaTarihi.Date,
                                GUID = Guid.NewGuid().ToString().ToUpper(),
                                VARIANTREF = (int)(satir.VaryantId ?? 0)
                            };

                            // UINFO1/UINFO2 repeat the amount and main amount just set.
                            sltrans.UINFO1 = sltrans.AMOUNT;
                            sltrans.UINFO2 = sltrans.MAINAMOUNT;

                            stok.SLTRANS.Add(sltrans);

                            // Indexer assignment, so a source key seen twice keeps only the later
                            // transaction instead of throwing.
                            sonuc.MapSayimFisSatiriIzlemeKaynak[satirIzlemeKaynak] = sltrans;

                            // Adds the source quantity, not the entry's shortage, to the line
                            // total.
                            stok.AMOUNT += satirIzlemeKaynak.Miktar;
                        }
                    }
                }

                // Recomputed from the rebuilt amount, replacing the Tutar copied from the count
                // line.
                stok.TOTAL = stok.AMOUNT * stok.PRICE;
            }

            // Lines with zero or negative quantity are left out of the slip.
            if (stok.AMOUNT > 0)
            {
                stokFisi.STLINES.Add(stok);
                lineNr++;
            }
        }

        // The header is returned only when it has at least one line.
        if (stokFisi.STLINES.Count > 0)
            sonuc.StokFisi = stokFisi;

        return sonuc;
    }
}
