using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Modules.Maliyet
{
    /// <summary>
    /// Stok tanımlarına bağlı hareketleri alınarak çeşitli maliyet hesaplama işlemlerini sağlar.
    /// </summary>
    public static class StokMaliyetHesaplari
    {

        /// <summary>
        /// Stokta kalanların ortalaması mantığına göre grip satırında bulunan hareketletin net tutarını hesaplar.
        /// </summary>
        /// <param name="hareketler">Grup satırının hareket bilgielri (Normalde LG_FFF_STLINE tablosunda kayıtlıdır.)</param>
        /// <returns>RM'nin stokta kalanların ortalamasına göre maliyeti.</returns>
        public static double StoktaKalanlarinOrtalamasiMaliyetHesapla(List<LG_FFF_PP_STLINE> hareketler)
        {
            // Movements are replayed in date then time order; the average depends on this order.
            hareketler = hareketler.OrderBy(x => x.DATE_).ThenBy(x => x.FTIME).ToList();
            bool ilkGiris = false;
            double eldekiMiktar = 0;
            double yeniHareketHaricEldekiBirimFiyat = 0;

            foreach (LG_FFF_PP_STLINE hareket in hareketler)
            {
                // An exit that drives the quantity on hand below zero makes the whole result 0.
                if (hareket.IOCODE == IOCODE.Cikis || hareket.IOCODE == IOCODE.AmbardanCikis)
                {
                    eldekiMiktar -= hareket.AMOUNT;
                    if (eldekiMiktar < 0)
                        return 0;
                }
                else
                {
                    // The first entry of any kind sets the starting price with the main-unit
                    // price, the same as used later.
                    if (!ilkGiris)
                    {
                        eldekiMiktar += hareket.AMOUNT;
                        yeniHareketHaricEldekiBirimFiyat = hareket.NetBirimFiyatAnaBirim();
                        ilkGiris = true;
                    }
                    else if (hareket.IOCODE == IOCODE.Giris || hareket.IOCODE == IOCODE.AmbardanGiris)
                    {
                        //hareketin anabirim net birim fiyatina gore hareket yapıyoruz.
                        //yeniHareketHaricEldekiBirimFiyat malın -->bir önceki net fiyatı
                        //hareket.NetBirimFiyatAnaBirim() fiyatının anabirim üzerindeki değeri

                        double yenihareketdurumu = eldekiMiktar * yeniHareketHaricEldekiBirimFiyat;
                        // Weighted average: 10 units at 5 plus 10 at 8 gives 130 / 20 = 6.5 per
                        // unit.
                        double mevcutDurum = hareket.AMOUNT * hareket.NetBirimFiyatAnaBirim();
                        double toplam = yenihareketdurumu + mevcutDurum;

                        eldekiMiktar += hareket.AMOUNT;
                        yeniHareketHaricEldekiBirimFiyat = toplam / eldekiMiktar;
                    }

                }
            }


            // With no entries this returns 0.
            return yeniHareketHaricEldekiBirimFiyat;
        }


        /// <summary>
        /// Alınan satır miktarına göre maliyet bedelini FİFO mantığına göre geriye hesaplar.
        /// </summary>
        public static double FifoHesapla(List<LG_FFF_PP_STLINE> hareketler, double satirMiktari)
        {
            // Entries are consumed oldest first, so the time order decides which prices are used.
            hareketler = hareketler.OrderBy(x => x.DATE_).ThenBy(x => x.FTIME).ToList();
            double tutar = 0;
            // All exits are assumed to have consumed the oldest entries first; this total is
            // skipped before the line is priced.
            double eldekiMiktar = hareketler.Where(x => x.IOCODE == IOCODE.Cikis || x.IOCODE == IOCODE.AmbardanCikis).Sum(y => y.AMOUNT);
            double satirdakiMiktar = satirMiktari;

            foreach (LG_FFF_PP_STLINE hareket in hareketler)
            {
                if (hareket.IOCODE == IOCODE.Giris || hareket.IOCODE == IOCODE.AmbardanGiris)
                {
                    if (eldekiMiktar >= hareket.AMOUNT)
                    {
                        eldekiMiktar -= hareket.AMOUNT;
                    }
                    else
                    {
                        // Only the part of this entry left after earlier exits is available: an
                        // entry of 10 after 4 exited leaves 6.
                        var miktar = hareket.AMOUNT - eldekiMiktar;
                        if (satirdakiMiktar > miktar)
                        {
                            tutar += ((miktar) * hareket.NetBirimFiyatAnaBirim());
                            satirdakiMiktar -= miktar;
                            eldekiMiktar = 0;
                        }
                        else
                        {
                            tutar += (satirdakiMiktar * hareket.NetBirimFiyatAnaBirim());
                            satirdakiMiktar = 0;
                            break;
                        }
                    }
                }
            }

            // If the remaining entries cannot cover the line quantity the cost is 0.
            if (satirdakiMiktar > 0)
            {
                return 0;
            }


            // Returns a unit price: total cost divided by the requested quantity.
            return tutar / satirMiktari;
        }

    }
}
