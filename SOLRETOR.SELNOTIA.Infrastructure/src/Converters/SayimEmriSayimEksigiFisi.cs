/*
 * Builds a count-shortage warehouse-exit slip from a count order, with the header made by
 * SayimEmriStokFisi.BaslikOlustur. Each order line becomes an exit line. A line with serial/lot or
 * location tracking has its quantity rebuilt from the per-source serial/lot transactions it
 * creates. The result holds the slip only when at least one line has a positive quantity. It also
 * maps each source entry to the transaction made from it, so a caller can relate the two.
 */
using SOLRETOR.Logo.Core.Extensions;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

/// <summary>
/// StokFisi stays null when no line qualified. The map always exists and starts empty.
/// </summary>
public class SayimEmriSayimEksigiFisiOlusturSonuc
{
    public LG_FFF_PP_STFICHE? StokFisi { get; set; }

    public Dictionary<SayimEmriSatiriIzlemeKaynak, LG_FFF_PP_SLTRANS> MapSayimEmriSatiriIzlemeKaynak { get; set; }

    public SayimEmriSayimEksigiFisiOlusturSonuc()
    {
        MapSayimEmriSatiriIzlemeKaynak = [];
    }
}

public static class SayimEmriSayimEksigiFisi
{
    public static SayimEmriSayimEksigiFisiOlusturSonuc StokFisiOlustur(SayimEmri emir, DovizTuruSatirlar dovizTuruSatirlar, KullaniciParametreleri kullaniciParametreleri)
    {
        SayimEmriSayimEksigiFisiOlusturSonuc sonuc = new();

        LG_FFF_PP_STFICHE fis = SayimEmriStokFisi.BaslikOlustur(emir, STFICHE_TRCODE.CountShortage, IOCODE.WarehouseExit, dovizTuruSatirlar, kullaniciParametreleri);

        foreach (SayimEmriSatiri satir in emir.Satirlar)
        {
            LG_FFF_PP_STLINE stokFisiSatiri = new()
            {
                STOCKREF = satir.MalzemeId,
                TRCODE = (short)fis.TRCODE,
                DATE_ = fis.DATE_,
                FTIME = fis.FTIME,
                GLOBTRANS = STLINE_GLOBTRANS.NonGlobal,
                IOCODE = IOCODE.Exit,
                AMOUNT = satir.SayimEksigiMiktari,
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

            // For tracked lines the order line's shortage quantity is discarded and replaced by
            // the sum of the source quantities: sources of 3 and 2 give AMOUNT 5.
            if (satir.Izleme != MalzemeIzlemeTuru.IzlemeYapilmiyor || satir.StokYeriTakibi)
            {
                stokFisiSatiri.AMOUNT = 0;

                // The counter runs across all tracking entries of one line, so LINENR keeps rising
                // from one tracking entry to the next instead of restarting.
                short siraNo = 1;

                foreach (SayimEmriSatiriIzleme izleme in satir.Izlemeler)
                {
                    // A tracking entry with zero shortage adds nothing, even if it lists sources.
                    if (izleme.SayimEksigiMiktari != 0)
                    {
                        foreach (SayimEmriSatiriIzlemeKaynak kaynak in izleme.Kaynaklar)
                        {
                            // INTRANSREF and INSLTRANSREF point at the source stock line and the
                            // source serial/lot transaction, so each exit is tied to the entry it
                            // consumes. The quantities are converted with the line's Carpan1 and
                            // Carpan2.
                            LG_FFF_PP_SLTRANS seriLot = new()
                            {
                                INTRANSREF = kaynak.KaynakStokFisSatiriErpId,
                                INSLTRANSREF = kaynak.KaynakSeriLotHareketiErpId,
                                LINENR = siraNo++,
                                ITEMREF = izleme.MalzemeId,
                                DATE_ = fis.DATE_,
                                IOCODE = stokFisiSatiri.IOCODE,
                                INVENNO = stokFisiSatiri.SOURCEINDEX,
                                FICHETYPE = stokFisiSatiri.TRCODE,
                                SLTYPE = (SERILOTN_SLTYPE)izleme.SeriLotTuru,
                                SLREF = izleme.SeriLotId,
                                LOCREF = izleme.ERPStokYeriId,
                                MAINAMOUNT = kaynak.Miktar / satir.Carpan1 * satir.Carpan2,
                                UOMREF = izleme.BirimId,
                                AMOUNT = kaynak.Miktar,
                                UINFO1 = kaynak.Miktar,
                                UINFO2 = kaynak.Miktar / satir.Carpan1 * satir.Carpan2,
                                EXPDATE = izleme.SonKullanmaTarihi.Date,
                                GUID = Guid.NewGuid().ToString().ToUpper(),
                                VARIANTREF = satir.VaryantId ?? 0,
                            };

                            stokFisiSatiri.SLTRANS.Add(seriLot);
                            // The indexer overwrites, so a source object met twice keeps only its
                            // last transaction in the map.
                            sonuc.MapSayimEmriSatiriIzlemeKaynak[kaynak] = seriLot;

                            stokFisiSatiri.AMOUNT += kaynak.Miktar;
                        }
                    }
                }
            }

            // Lines with zero or negative quantity are left off the slip. This includes tracked
            // lines whose sources sum to zero.
            if (stokFisiSatiri.AMOUNT > 0)
            {
                fis.STLINES.Add(stokFisiSatiri);
            }
        }

        if (fis.STLINES.Count > 0)
        {
            sonuc.StokFisi = fis;
        }

        return sonuc;
    }
}
