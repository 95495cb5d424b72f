/*
 * Computes a unit cost for stock movement lines in two ways: a day-by-day moving weighted average
 * of the stock on hand, and a first-in-first-out cost for a requested quantity. Both sort lines by
 * date then time, count Giris and AmbardanGiris as entries and Cikis and AmbardanCikis as exits,
 * price entries with NetBirimFiyatAnaBirim, and return 0 when stock falls short.
 */
using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Services.Period
{
    public static class StokMaliyetHesaplari
    {
        public static double StoktaKalanlarinOrtalamasiMaliyetHesapla(List<LG_FFF_PP_STLINE> hareketler)
        {
            // Grouping by day lets all of a day's entries be averaged in one step.
            var gunlukGruplar = hareketler
                .OrderBy(x => x.DATE_)
                .ThenBy(x => x.FTIME)
                .GroupBy(x => x.DATE_)
                .ToList();
            double stokMiktari = 0;
            double stokTutari = 0;
            double onceGenelMiktar = 0;

            foreach (var gunlukGrup in gunlukGruplar)
            {
                double gunlukGirisMiktari = 0;
                double gunlukGirisTutari = 0;

                foreach (var hareket in gunlukGrup)
                {
                    if (hareket.IOCODE == IOCODE.Giris || hareket.IOCODE == IOCODE.AmbardanGiris)
                    {
                        stokMiktari += hareket.AMOUNT;
                        gunlukGirisMiktari += hareket.AMOUNT;
                        gunlukGirisTutari += hareket.AMOUNT * hareket.NetBirimFiyatAnaBirim();
                    }
                    else if (hareket.IOCODE == IOCODE.Cikis || hareket.IOCODE == IOCODE.AmbardanCikis)
                    {
                        stokMiktari -= hareket.AMOUNT;
                    }
                }

                // A negative running stock on any day stops the calculation with 0.
                if (stokMiktari < 0)
                {
                    return 0;
                }

                // The previous average is weighted by the stock at the end of the prior day, so
                // today's exits do not lower it. Example: 10 units at 5, then a day with 4 out and
                // 6 in at 8 gives (50+48)/16 = 6.125.
                var onceTutar = onceGenelMiktar * stokTutari;
                var simdikiTutar = gunlukGirisTutari;
                var genelTutar = onceTutar + simdikiTutar;
                var genelMiktar = onceGenelMiktar + gunlukGirisMiktari;

                onceGenelMiktar = stokMiktari;
                stokTutari = genelTutar / genelMiktar;
            }

            return stokTutari;
        }

        public static double FifoHesapla(List<LG_FFF_PP_STLINE> hareketler, double satirMiktari)
        {
            hareketler = hareketler
                .OrderBy(x => x.DATE_)
                .ThenBy(x => x.FTIME)
                .ToList();

            double stokTutari = 0.0;
            // Total exits are taken from the earliest entries first.
            double eskiGirisMiktari = hareketler.Where(x=>x.IOCODE == IOCODE.AmbardanCikis || x.IOCODE == IOCODE.Cikis).Sum(y=>y.AMOUNT);

            double kalanSatirMiktari = satirMiktari;

            foreach (var hareket in hareketler)
            {
                if (hareket.IOCODE == IOCODE.Giris || hareket.IOCODE == IOCODE.AmbardanGiris)
                {
                    // Entries fully used up by earlier exits are skipped.
                    if (eskiGirisMiktari >= hareket.AMOUNT)
                    {
                        eskiGirisMiktari -= hareket.AMOUNT;
                        continue;
                    }

                    // Only the unused part of a partly consumed entry can be priced. Example:
                    // exits 5 against entries 3@10, 4@12 and 6@15 leave 2@12, then 6@15, so 5
                    // units cost (24+45)/5 = 13.8.
                    var donusumSonrasi = hareket.AMOUNT - eskiGirisMiktari;

                    if (kalanSatirMiktari > donusumSonrasi)
                    {
                        stokTutari += donusumSonrasi * hareket.NetBirimFiyatAnaBirim();
                        kalanSatirMiktari -= donusumSonrasi;
                        eskiGirisMiktari = 0;
                        continue;
                    }

                    stokTutari += kalanSatirMiktari * hareket.NetBirimFiyatAnaBirim();
                    kalanSatirMiktari = 0;

                    break;
                }
            }

            // Entries too small to cover the whole quantity give 0 instead of a partial cost.
            if (kalanSatirMiktari > 0)
            {
                return 0;
            }

            return stokTutari / satirMiktari;
        }

    }
}
