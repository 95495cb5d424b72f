/*
 * Converts a consumption cost result into a line's per-unit local and foreign-currency costs and
 * scales both by quantity and an expense multiplier. SatirDegerleriniHesapla puts the system
 * settings, company number, line currency and the caller-supplied rate lookup into one settings
 * object. BirimMaliyetleriHesapla then resolves a source cost from the cost type, chooses the line
 * currency and the line rate date, and builds the unit values. Every rate lookup goes through
 * KurAl, and any division by a zero rate gives 0 instead of infinity or NaN.
 */
using System;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Managers
{
    /// <summary>
    /// Sarf maliyetlerinden satir birim maliyetlerini hesaplayan sonuc modeli.
    /// </summary>
    public sealed class SarfMaliyetSatirDegerleri
    {
        public double BirimMaliyet { get; set; }

        public double BirimMaliyetDoviz { get; set; }

        /// <summary>
        /// Unit cost multiplied by quantity and expense multiplier, so a zero multiplier zeroes
        /// both totals while the unit values are kept.
        /// </summary>
        public double Maliyet { get; set; }

        public double MaliyetDoviz { get; set; }

        public double DovizKuru { get; set; }

        public short DovizTuru { get; set; }

        /// <summary>
        /// Line rate date, never later than today (see KurTarihiAl with the Satir scope).
        /// </summary>
        public DateTime DovizTarihi { get; set; }
    }

    /// <summary>
    /// Sarf maliyet donusumu icin sistem ayarlari ve kur cagrisi baglami.
    /// </summary>
    internal sealed class SarfMaliyetDovizAyarlari
    {
        public short ParaBirimiTur { get; set; }

        public short UretimDovizTuru { get; set; }

        public MaliyetDovizi MaliyetDovizi { get; set; }

        public DovizKuruTarihi DovizKuruTarihi { get; set; }

        public short? SatirDovizTuru { get; set; }

        public DateTime MaliyetHesaplamaTarihi { get; set; }

        public short FirmaNo { get; set; }

        /// <summary>
        /// Called with company number, date and currency, and returns a rate; a returned 0 makes
        /// the dependent foreign amounts 0.
        /// </summary>
        public Func<short, DateTime, CURTYPE, double> DovizKuruAl { get; set; }
    }

    /// <summary>
    /// Sarf maliyetini ana doviz ve satir bazli birim maliyet degerlerine donusturur.
    /// </summary>
    public static class SarfBirimMaliyetDonusumu
    {
        /// <summary>
        /// Maliyet tipi ve sistem doviz ayarlarina gore sarf satirinin maliyet degerlerini olusturur.
        /// </summary>
        public static SarfMaliyetSatirDegerleri SatirDegerleriniHesapla(
            MaliyetSonuc sonuc,
            SarfMaliyetTuru maliyetTuru,
            SistemAyarlari sistemAyarlari,
            short firmaNo,
            short paraBirimiTur,
            short? satirDovizTuru,
            DateTime maliyetHesaplamaTarihi,
            Func<short, DateTime, CURTYPE, double> dovizKuruAl,
            double miktar,
            double masrafCarpani)
        {
            // A new settings object is built on each call; nothing is cached between lines.
            SarfMaliyetDovizAyarlari ayarlar = DovizAyarlariOlustur(
                sistemAyarlari,
                firmaNo,
                paraBirimiTur,
                satirDovizTuru,
                maliyetHesaplamaTarihi,
                dovizKuruAl);

            BirimMaliyetSonuc birimMaliyet = BirimMaliyetleriHesapla(sonuc, maliyetTuru, ayarlar);

            // Example: miktar 10, masrafCarpani 1.5 and unit cost 4 give Maliyet 60; MaliyetDoviz
            // is scaled the same way from the foreign unit cost.
            return new SarfMaliyetSatirDegerleri
            {
                BirimMaliyet = birimMaliyet.BirimMaliyet,
                BirimMaliyetDoviz = birimMaliyet.BirimMaliyetDoviz,
                Maliyet = miktar * masrafCarpani * birimMaliyet.BirimMaliyet,
                MaliyetDoviz = miktar * masrafCarpani * birimMaliyet.BirimMaliyetDoviz,
                DovizKuru = birimMaliyet.DovizKuru,
                DovizTuru = birimMaliyet.DovizTuru,
                DovizTarihi = birimMaliyet.DovizTarihi
            };
        }

        private static SarfMaliyetDovizAyarlari DovizAyarlariOlustur(
            SistemAyarlari sistemAyarlari,
            short firmaNo,
            short paraBirimiTur,
            short? satirDovizTuru,
            DateTime maliyetHesaplamaTarihi,
            Func<short, DateTime, CURTYPE, double> dovizKuruAl)
        {
            return new SarfMaliyetDovizAyarlari
            {
                ParaBirimiTur = paraBirimiTur,
                UretimDovizTuru = (short)sistemAyarlari.UretimDovizTuru,
                MaliyetDovizi = sistemAyarlari.MaliyetDovizi,
                DovizKuruTarihi = sistemAyarlari.DovizKuruTarihi,
                SatirDovizTuru = satirDovizTuru,
                MaliyetHesaplamaTarihi = maliyetHesaplamaTarihi,
                FirmaNo = firmaNo,
                DovizKuruAl = dovizKuruAl
            };
        }

        private static BirimMaliyetSonuc BirimMaliyetleriHesapla(
            MaliyetSonuc sonuc,
            SarfMaliyetTuru maliyetTuru,
            SarfMaliyetDovizAyarlari ayarlar)
        {
            // The source is resolved first because SatirDovizTurunuBelirle reads its
            // KaynakDovizTuru to choose the line currency.
            KaynakMaliyet kaynak = KaynakMaliyetiniCoz(sonuc, maliyetTuru, ayarlar);
            CURTYPE satirDovizTuru = SatirDovizTurunuBelirle(kaynak, ayarlar);
            DateTime kurTarihi = KurTarihiAl(
                ayarlar,
                sonuc.MaliyetTarihi,
                KurTarihiKapsami.Satir);

            return SatirBirimMaliyetleriniOlustur(kaynak, satirDovizTuru, kurTarihi, sonuc, ayarlar);
        }

        private static KaynakMaliyet KaynakMaliyetiniCoz(
            MaliyetSonuc sonuc,
            SarfMaliyetTuru maliyetTuru,
            SarfMaliyetDovizAyarlari ayarlar)
        {
            // Recipe, FIFO, average, ERP and remaining-stock-average costs are taken as local
            // amounts with no currency data, so the foreign unit cost is later derived from the
            // line rate.
            if (MaliyetYerelKaynaktanMi(maliyetTuru))
            {
                return new KaynakMaliyet
                {
                    YerelBirimMaliyet = sonuc.Maliyet
                };
            }

            // For last-movement cost types, sonuc.Maliyet is local and is divided by the movement
            // rate, e.g. 300 / 30 = 10; HarekettenGeldi makes SatirBirimMaliyetleriniOlustur
            // recompute the foreign value with the line rate anyway.
            if (MaliyetHarekettenMi(maliyetTuru))
            {
                return new KaynakMaliyet
                {
                    YerelBirimMaliyet = sonuc.Maliyet,
                    DovizliBirimMaliyet = sonuc.DovizKuru == 0 ? 0 : sonuc.Maliyet / sonuc.DovizKuru,
                    KaynakDovizTuru = sonuc.DovizTuru,
                    HareketDovizKuru = sonuc.DovizKuru,
                    HarekettenGeldi = true
                };
            }

            // Other cost types whose currency is local or unknown need no conversion.
            if (YerelParaBirimiMi(sonuc.DovizTuru))
            {
                return new KaynakMaliyet
                {
                    YerelBirimMaliyet = sonuc.Maliyet
                };
            }

            // With the production-currency setting, sonuc.Maliyet is a foreign amount converted to
            // local at the cost-date rate, e.g. 5 × 32 = 160; no foreign amount is kept, so the
            // line recomputes it.
            if (ayarlar.MaliyetDovizi == MaliyetDovizi.UretimDovizi)
            {
                DateTime maliyetKuruTarihi = KurTarihiAl(
                    ayarlar,
                    sonuc.MaliyetTarihi,
                    KurTarihiKapsami.Maliyet);

                double dovizKuru = KurAl(ayarlar, maliyetKuruTarihi, sonuc.DovizTuru);

                return new KaynakMaliyet
                {
                    YerelBirimMaliyet = sonuc.Maliyet * dovizKuru,
                    KaynakDovizTuru = sonuc.DovizTuru
                };
            }

            // Otherwise the foreign amount is kept as is and converted with the movement's own
            // rate, which is looked up for the cost date only when the movement carries 0.
            double hareketDovizKuru = sonuc.DovizKuru;
            if (hareketDovizKuru == 0)
            {
                DateTime maliyetKuruTarihi = KurTarihiAl(
                    ayarlar,
                    sonuc.MaliyetTarihi,
                    KurTarihiKapsami.Maliyet);
                hareketDovizKuru = KurAl(ayarlar, maliyetKuruTarihi, sonuc.DovizTuru);
            }

            return new KaynakMaliyet
            {
                YerelBirimMaliyet = sonuc.Maliyet * hareketDovizKuru,
                DovizliBirimMaliyet = sonuc.Maliyet,
                KaynakDovizTuru = sonuc.DovizTuru,
                HareketDovizKuru = hareketDovizKuru
            };
        }

        private static CURTYPE SatirDovizTurunuBelirle(
            KaynakMaliyet kaynak,
            SarfMaliyetDovizAyarlari ayarlar)
        {
            // Production-currency setting overrides everything; next comes a non-local source
            // currency; last the line's own currency, or the production currency if the line has
            // none.
            if (ayarlar.MaliyetDovizi == MaliyetDovizi.UretimDovizi)
            {
                return (CURTYPE)ayarlar.UretimDovizTuru;
            }

            if (kaynak.KaynakDovizTuru.HasValue && !YerelParaBirimiMi(kaynak.KaynakDovizTuru.Value))
            {
                return kaynak.KaynakDovizTuru.Value;
            }

            CURTYPE satirDovizTuru = (CURTYPE)(ayarlar.SatirDovizTuru ?? ayarlar.UretimDovizTuru);
            // A local or unknown line currency is replaced by the production currency, so the
            // foreign side is never the local currency itself.
            return YerelParaBirimiMi(satirDovizTuru)
                ? (CURTYPE)ayarlar.UretimDovizTuru
                : satirDovizTuru;
        }

        private static BirimMaliyetSonuc SatirBirimMaliyetleriniOlustur(
            KaynakMaliyet kaynak,
            CURTYPE satirDovizTuru,
            DateTime kurTarihi,
            MaliyetSonuc sonuc,
            SarfMaliyetDovizAyarlari ayarlar)
        {
            double birimMaliyet = kaynak.YerelBirimMaliyet;
            double birimMaliyetDoviz;
            double dovizKuru;

            // Movement-based costs ignore their stored foreign value and are re-expressed in the
            // line currency.
            if (kaynak.HarekettenGeldi)
            {
                dovizKuru = KurAl(ayarlar, kurTarihi, satirDovizTuru);

                // When ParaBirimiTur is 2 and the entry-cost-currency setting is active, the local
                // cost goes to foreign at the cost-date rate and back to local at the line-date
                // rate, e.g. 300 / 30 = 10, then 10 × 32 = 320.
                if (ayarlar.ParaBirimiTur == 2
                    && ayarlar.MaliyetDovizi == MaliyetDovizi.GirisMaliyetiDovizi)
                {
                    // Passing kurTarihi as the fallback means a missing cost date uses the line
                    // rate date.
                    double maliyetKuru = KurAl(
                        ayarlar,
                        KurTarihiAl(
                            ayarlar,
                            sonuc.MaliyetTarihi,
                            KurTarihiKapsami.Maliyet,
                            kurTarihi),
                        satirDovizTuru);

                    birimMaliyetDoviz = maliyetKuru == 0 ? 0 : birimMaliyet / maliyetKuru;
                    dovizKuru = KurAl(ayarlar, kurTarihi, satirDovizTuru);
                    birimMaliyet = birimMaliyetDoviz * dovizKuru;
                }
                else
                {
                    birimMaliyetDoviz = dovizKuru == 0 ? 0 : birimMaliyet / dovizKuru;
                }
            }
            else if (kaynak.DovizliBirimMaliyet.HasValue
                     && kaynak.KaynakDovizTuru.HasValue
                     && kaynak.KaynakDovizTuru.Value == satirDovizTuru)
            {
                // The stored foreign amount is reused only when its currency equals the line
                // currency; the movement rate is preferred over a new lookup.
                birimMaliyetDoviz = kaynak.DovizliBirimMaliyet.Value;
                dovizKuru = kaynak.HareketDovizKuru ?? KurAl(ayarlar, kurTarihi, satirDovizTuru);
            }
            else
            {
                // Remaining case: foreign unit cost is the local cost divided by the line rate,
                // e.g. 160 / 32 = 5.
                dovizKuru = KurAl(ayarlar, kurTarihi, satirDovizTuru);
                birimMaliyetDoviz = dovizKuru == 0 ? 0 : birimMaliyet / dovizKuru;
            }

            return new BirimMaliyetSonuc
            {
                BirimMaliyet = birimMaliyet,
                BirimMaliyetDoviz = birimMaliyetDoviz,
                DovizKuru = dovizKuru,
                DovizTuru = (short)satirDovizTuru,
                DovizTarihi = kurTarihi
            };
        }

        /// <summary>
        /// Satir picks the date for the line's rate; Maliyet picks the date for converting the
        /// source cost itself.
        /// </summary>
        private enum KurTarihiKapsami
        {
            Satir,
            Maliyet
        }

        private static DateTime KurTarihiAl(
            SarfMaliyetDovizAyarlari ayarlar,
            DateTime maliyetTarihi,
            KurTarihiKapsami kapsam,
            DateTime? varsayilan = null)
        {
            DateTime bugun = DateTime.Now.Date;

            if (kapsam == KurTarihiKapsami.Satir)
            {
                // Starts from the cost calculation date; GirisTarihi switches to the cost date
                // when it is valid, GununTarihi to today, and any other setting keeps the
                // calculation date.
                DateTime kurTarihi = GecerliKurTarihi(ayarlar.MaliyetHesaplamaTarihi);

                if (ayarlar.DovizKuruTarihi == DovizKuruTarihi.GirisTarihi)
                {
                    kurTarihi = MaliyetVeyaVarsayilan(maliyetTarihi, kurTarihi);
                }
                else if (ayarlar.DovizKuruTarihi == DovizKuruTarihi.GununTarihi)
                {
                    kurTarihi = bugun;
                }

                // Future dates are capped to today before any rate is requested.
                return kurTarihi > bugun ? bugun : kurTarihi;
            }

            // The Maliyet scope uses the cost date, else the given fallback, else the calculation
            // date, and is not capped to today.
            return MaliyetVeyaVarsayilan(
                maliyetTarihi,
                varsayilan ?? ayarlar.MaliyetHesaplamaTarihi);
        }

        private static DateTime MaliyetVeyaVarsayilan(DateTime maliyetTarihi, DateTime varsayilan)
        {
            // A default date or a year before 1753 counts as missing; the time part is dropped
            // either way.
            return maliyetTarihi == default(DateTime) || maliyetTarihi.Year < 1753
                ? GecerliKurTarihi(varsayilan)
                : maliyetTarihi.Date;
        }

        private static DateTime GecerliKurTarihi(DateTime tarih)
        {
            // Also strips the time, so rate lookups always receive a date at midnight.
            return tarih.Year < 1753 ? DateTime.Now.Date : tarih.Date;
        }

        private static double KurAl(SarfMaliyetDovizAyarlari ayarlar, DateTime tarih, CURTYPE dovizTuru)
        {
            // Dates are corrected once more here, so callers may pass unchecked dates.
            return ayarlar.DovizKuruAl(ayarlar.FirmaNo, GecerliKurTarihi(tarih), dovizTuru);
        }

        private static bool MaliyetYerelKaynaktanMi(SarfMaliyetTuru tur)
        {
            switch (tur)
            {
                case SarfMaliyetTuru.ReceteBirimMaliyeti:
                case SarfMaliyetTuru.FifoMaliyeti:
                case SarfMaliyetTuru.OrtalamaMaliyeti:
                case SarfMaliyetTuru.ERPMaliyeti:
                case SarfMaliyetTuru.StoktaKalanlarinOrtalamasi:
                    return true;
                default:
                    return false;
            }
        }

        private static bool MaliyetHarekettenMi(SarfMaliyetTuru tur)
        {
            return tur == SarfMaliyetTuru.SonGirisMaliyeti
                   || tur == SarfMaliyetTuru.SonSatinalmaMaliyeti
                   || tur == SarfMaliyetTuru.SonSatinalmaMaliyetiNet
                   || tur == SarfMaliyetTuru.SonSatisMaliyeti
                   || tur == SarfMaliyetTuru.SonSatisMaliyetiNet
                   || tur == SarfMaliyetTuru.SonUretimdenGirisMaliyeti
                ;
        }

        private static bool YerelParaBirimiMi(CURTYPE dovizTuru)
        {
            // Unknown is treated as local, so source and line currencies of that kind never drive
            // foreign conversion.
            return dovizTuru == CURTYPE.YerelParaBirimi || dovizTuru == CURTYPE.Unknown;
        }

        /// <summary>
        /// Null members mean the source supplied no foreign amount, currency or rate;
        /// SatirBirimMaliyetleriniOlustur picks its branch from which members are set.
        /// </summary>
        private sealed class KaynakMaliyet
        {
            public double YerelBirimMaliyet { get; set; }

            public double? DovizliBirimMaliyet { get; set; }

            public CURTYPE? KaynakDovizTuru { get; set; }

            public double? HareketDovizKuru { get; set; }

            public bool HarekettenGeldi { get; set; }
        }

        /// <summary>
        /// Unit values before scaling by quantity and expense multiplier in
        /// SatirDegerleriniHesapla.
        /// </summary>
        private sealed class BirimMaliyetSonuc
        {
            public double BirimMaliyet { get; set; }

            public double BirimMaliyetDoviz { get; set; }

            public double DovizKuru { get; set; }

            public short DovizTuru { get; set; }

            public DateTime DovizTarihi { get; set; }
        }
    }
}
