/*
 * Spreads a lot quantity over lean production slips by changing SiparisMiktari in place. Order
 * slips keep their share up to the lot size, and any excess goes to the first stock-production
 * slip. Null entries and other slip kinds are left untouched.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    public static class YalinUretimLotMiktarDagitici
    {
        /// <summary>
        /// Tolerance for comparing rounded double totals.
        /// </summary>
        private const double Epsilon = 0.0000001;

        public static void Dagit(List<YalinUretimFisi> yalinFisler, double lotMiktari, int haneSayisi)
        {
            if (yalinFisler == null || yalinFisler.Count == 0)
            {
                return;
            }

            // A negative lot is treated as zero. haneSayisi must be a valid Math.Round digit
            // count.
            lotMiktari = Math.Round(Math.Max(0, lotMiktari), haneSayisi);

            List<YalinUretimFisi> siparisFisleri = yalinFisler.Where(x => x != null && x.Tur == UretimFisTur.LogoSiparis).ToList();
            List<YalinUretimFisi> stogaFisleri = yalinFisler.Where(x => x != null && x.Tur == UretimFisTur.StogaUretim).ToList();
            double siparisToplam = Math.Round(siparisFisleri.Sum(x => x.SiparisMiktari), haneSayisi);

            // Example: orders of 30 and 20 with a lot of 70 write 20 to the first stock slip and
            // leave the orders unchanged. With no stock slips, the excess is written nowhere.
            if (lotMiktari > siparisToplam + Epsilon)
            {
                StogaMiktariniYaz(stogaFisleri, Math.Round(lotMiktari - siparisToplam, haneSayisi));
                return;
            }

            StogaMiktariniYaz(stogaFisleri, 0);
            SiparisMiktarlariniDagit(siparisFisleri, lotMiktari, haneSayisi);
        }

        private static void StogaMiktariniYaz(List<YalinUretimFisi> stogaFisleri, double miktar)
        {
            if (stogaFisleri.Count == 0)
            {
                return;
            }

            stogaFisleri[0].SiparisMiktari = miktar;
            for (int i = 1; i < stogaFisleri.Count; i++)
            {
                stogaFisleri[i].SiparisMiktari = 0;
            }
        }

        private static void SiparisMiktarlariniDagit(List<YalinUretimFisi> siparisFisleri, double hedefToplam, int haneSayisi)
        {
            if (siparisFisleri.Count == 0)
            {
                return;
            }

            // Existing quantities act as weights. If they total zero, the whole target goes to the
            // first slip.
            double mevcutToplam = siparisFisleri.Sum(x => x.SiparisMiktari);
            if (mevcutToplam <= Epsilon)
            {
                siparisFisleri[0].SiparisMiktari = hedefToplam;
                for (int i = 1; i < siparisFisleri.Count; i++)
                {
                    siparisFisleri[i].SiparisMiktari = 0;
                }

                return;
            }

            // Sums the rounded shares so the last slip absorbs the rounding remainder. Example:
            // shares 30 and 20 with a target of 40 give 24, then 40 - 24 = 16.
            double kalan = 0;
            for (int i = 0; i < siparisFisleri.Count; i++)
            {
                if (i == siparisFisleri.Count - 1)
                {
                    siparisFisleri[i].SiparisMiktari = Math.Round(hedefToplam - kalan, haneSayisi);
                    continue;
                }

                double oran = siparisFisleri[i].SiparisMiktari / mevcutToplam;
                double miktar = Math.Round(hedefToplam * oran, haneSayisi);
                siparisFisleri[i].SiparisMiktari = miktar;
                kalan += miktar;
            }
        }
    }
}
