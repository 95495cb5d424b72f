/*
 * Builds a count-surplus warehouse-entry slip from a count order, with the header made by
 * SayimEmriStokFisi.BaslikOlustur. Each order line becomes an entry line. A line with serial/lot
 * or location tracking gets one transaction per tracking entry that has a nonzero surplus, and its
 * quantity becomes their sum. The slip is returned only when at least one line has a positive
 * quantity. The result also maps each tracking entry to its transaction.
 */
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

/// <summary>
/// StokFisi stays null when no line qualified. The map is created empty by the constructor.
/// </summary>
public class SayimEmriSayimFazlasiFisiOlusturSonuc
{
    public LG_FFF_PP_STFICHE? StokFisi { get; set; }

    public Dictionary<SayimEmriSatiriIzleme, LG_FFF_PP_SLTRANS> MapSayimEmriSatiriIzleme { get; set; }

    public SayimEmriSayimFazlasiFisiOlusturSonuc()
    {
        MapSayimEmriSatiriIzleme = [];
    }
}

public static class SayimEmriSayimFazlasiFisi
{
    public static SayimEmriSayimFazlasiFisiOlusturSonuc StokFisiOlustur(SayimEmri emir, DovizTuruSatirlar dovizTuruSatirlar, KullaniciParametreleri kullaniciParametreleri)
    {
        SayimEmriSayimFazlasiFisiOlusturSonuc sonuc = new();

        LG_FFF_PP_STFICHE fis = SayimEmriStokFisi.BaslikOlustur(emir, STFICHE_TRCODE.CountSurplus, IOCODE.WarehouseEntry, dovizTuruSatirlar, kullaniciParametreleri);

        foreach (SayimEmriSatiri satir in emir.Satirlar)
        {
            LG_FFF_PP_STLINE stokFisiSatiri = new()
            {
                STOCKREF = satir.MalzemeId,
                TRCODE = (short)fis.TRCODE,
                DATE_ = fis.DATE_,
                FTIME = fis.FTIME,
                GLOBTRANS = STLINE_GLOBTRANS.NonGlobal,
                IOCODE = IOCODE.Entry,
                AMOUNT = satir.SayimFazlasiMiktari,
                UOMREF = satir.BirimId,
                USREF = satir.BirimSetiId,
                UINFO1 = satir.Carpan1,
                UINFO2 = satir.Carpan2,
                SOURCEINDEX = emir.AmbarNo,
                SOURCECOSTGRP = emir.AmbarNo,
                MONTH_ = (short)fis.DATE_.Month,
                YEAR_ = (short)fis.DATE_.Year,
                VARIANTREF = satir.VaryantId ?? 0,
                GUID = satir.Guid
            };

            // A tracked line drops the order line's surplus quantity and sums its tracking entries
            // instead: surpluses of 4 and 1 give AMOUNT 5.
            if (satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor || satir.StokYeriTakibi)
            {
                stokFisiSatiri.AMOUNT = 0;

                short siraNo = 1;

                foreach (SayimEmriSatiriIzleme izleme in satir.Izlemeler)
                {
                    // Unlike the shortage slip, there are no source references here: each tracking
                    // entry becomes exactly one transaction, numbered from 1 within the line.
                    if (izleme.SayimFazlasiMiktari != 0)
                    {
                        // The base quantity is surplus / Carpan1 * Carpan2: 4 with Carpan1 2 and
                        // Carpan2 3 gives 6.
                        LG_FFF_PP_SLTRANS seriLot = new()
                        {
                            LINENR = siraNo++,
                            ITEMREF = izleme.MalzemeId,
                            DATE_ = fis.DATE_,
                            IOCODE = stokFisiSatiri.IOCODE,
                            INVENNO = stokFisiSatiri.SOURCEINDEX,
                            FICHETYPE = stokFisiSatiri.TRCODE,
                            SLTYPE = (SERILOTN_SLTYPE)izleme.SeriLotTuru,
                            SLREF = izleme.SeriLotId,
                            LOCREF = izleme.ERPStokYeriId,
                            MAINAMOUNT = izleme.SayimFazlasiMiktari / satir.Carpan1 * satir.Carpan2,
                            UOMREF = izleme.BirimId,
                            AMOUNT = izleme.SayimFazlasiMiktari,
                            UINFO1 = izleme.SayimFazlasiMiktari,
                            UINFO2 = izleme.SayimFazlasiMiktari / satir.Carpan1 * satir.Carpan2,
                            EXPDATE = izleme.SonKullanmaTarihi.Date,
                            GUID = Guid.NewGuid().ToString().ToUpper(),
                            VARIANTREF = satir.VaryantId ?? 0,
                        };

                        stokFisiSatiri.SLTRANS.Add(seriLot);
                        // The indexer overwrites, so a repeated tracking entry keeps only its last
                        // transaction in the map.
                        sonuc.MapSayimEmriSatiriIzleme[izleme] = seriLot;

                        stokFisiSatiri.AMOUNT += izleme.SayimFazlasiMiktari;
                    }
                }
            }

            // A line whose quantity is zero or negative, including a tracked line whose entries
            // cancel out, is not added.
            if (stokFisiSatiri.AMOUNT > 0)
            {
                fis.STLINES.Add(stokFisiSatiri);
            }
        }

        // An order with no qualifying line returns a result with a null slip and an empty map.
        if (fis.STLINES.Count > 0)
        {
            sonuc.StokFisi = fis;
        }

        return sonuc;
    }
}
