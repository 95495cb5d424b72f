using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Managers
{
    /// <summary>
    /// Bir satış siparişinin (<see cref="LG_FFF_PP_ORFICHE"/>) satırlarını değiştiren ve tutarlarını yeniden
    /// hesaplayan nesne.
    ///
    /// Hesap ve doğrulamalar burada yapılır; veritabanına yazma işini çağıran uygulama yapar: üzerinde
    /// çalışılan sipariş <see cref="Get"/> ile alınır.
    /// </summary>
    /// <remarks>Değişiklikler (satır silme, miktar vb.) bu nesne üzerinde yapıldıktan sonra otomatik olarak
    /// yeniden hesaplanır ve sonuç nesnede hazır gelir. Hesaplamayı elle başlatmak gerekirse
    /// <see cref="Hesapla"/> çağrılabilir.</remarks>
    public class SiparisManager
    {
        private readonly LG_FFF_PP_ORFICHE _siparis;
        private readonly int _tutarHanesi;

        // Bir işlemde miktarı verilen satırlar. Hesap yalnız bunlar için çalışır — diğer satırların tutarları
        // tablodan geldiği gibi korunur.
        private readonly HashSet<LG_FFF_PP_ORFLINE> _hesaplanacakSatirlar = new HashSet<LG_FFF_PP_ORFLINE>();

        /// <param name="siparis">Satırları yüklenmiş sipariş. Kayıtlı satır numaraları doğrulanır.</param>
        /// <param name="tutarHanesi">Hesaplanan tutarların yuvarlanacağı ondalık hane.</param>
        public SiparisManager(LG_FFF_PP_ORFICHE siparis, int tutarHanesi = 2)
        {
            Check.NotNull(siparis, nameof(siparis));

            if (siparis.Satirlar == null)
                throw new InvalidOperationException("Sipariş satırları yüklenmemiş. Fiş No: " + siparis.FICHENO);

            _siparis = siparis;
            _tutarHanesi = tutarHanesi;

            // Tüm hesaplar satır sırasına göre yapılır.
            _siparis.Satirlar = _siparis.Satirlar.OrderBy(x => x.LINENO_).ToList();
            SatirNumaralariniKontrolEt();
        }

        public LG_FFF_PP_ORFICHE Get()
        {
            return _siparis;
        }

        /// <summary>
        /// Satırların LINENO_ sıra numaralarını 1'den başlayıp sırayla artacak şekilde doğrular; aksi halde hata fırlatır.
        /// </summary>
        public void SatirNumaralariniKontrolEt()
        {
            for (int i = 0; i < _siparis.Satirlar.Count; i++)
            {
                var satir = _siparis.Satirlar[i];
                if (satir.LINENO_ != i + 1)
                    throw new InvalidOperationException(
                        $"Sipariş satır numaraları 1'den başlayıp sırayla artmalıdır. Fiş No: {_siparis.FICHENO}, Beklenen Satır No: {i + 1}, Satır No: {satir.LINENO_}");
            }
        }

        /// <summary>Verilen satır numarasının <see cref="LG_FFF_PP_ORFICHE.Satirlar"/> listesindeki indeksini döndürür.</summary>
        public int SatirIndeksiBul(short satirNo)
        {
            int indeks = _siparis.Satirlar.FindIndex(x => x.LINENO_ == satirNo);
            if (indeks < 0)
                throw new InvalidOperationException($"Satır siparişe ait değil. Fiş No: {_siparis.FICHENO}, Satır No: {satirNo}");
            return indeks;
        }

        /// <summary>Verilen satırın indirim veya masraf satırı olduğunu döndürür.</summary>
        public static bool IndirimMasrafSatiriMi(LG_FFF_PP_ORFLINE satir)
        {
            return satir.LINETYPE == ORFLINE_LINETYPE.Indirim
                || satir.LINETYPE == ORFLINE_LINETYPE.Masraf;
        }

        /// <summary>
        /// Verilen satır bir alt satır mı? İndirim, masraf ve karma koli bileşeni satırları ile bir ana satıra
        /// (PREVLINEREF ya da PREVLINENO ile) bağlı satırlar alt satırdır.
        /// </summary>
        public static bool AltSatirMi(LG_FFF_PP_ORFLINE satir)
        {
            return IndirimMasrafSatiriMi(satir)
                || satir.LINETYPE == ORFLINE_LINETYPE.KarmaKoliSatiri
                || satir.PREVLINEREF > 0
                || satir.PREVLINENO > 0;
        }

        /// <summary>
        /// Verilen ana satıra bağlı alt satırların listesini döndürür: ana satıra referans veren tüm satırlar
        /// ve ana satırın hemen altından sıralı gelen indirim/masraf kuyruğu.
        /// </summary>
        /// <remarks>
        /// İlişki referans alanından (PREVLINEREF == ana satırın LOGICALREF'i) ya da satır numarasından
        /// (PREVLINENO == ana satırın LINENO_) kurulur. Bunlara ek olarak ana satırın hemen altındaki, fiş altı
        /// olmayan indirim/masraf satırları da alınır; başka türde bir satıra rastlayınca kuyruk biter.
        /// </remarks>
        /// <param name="indeks">Alt satırları istenilen ana satırın indeksi.</param>
        public List<LG_FFF_PP_ORFLINE> AltSatirlariAl(int indeks)
        {
            var anaSatir = SatirAl(indeks);

            if (AltSatirMi(anaSatir))
                throw new InvalidOperationException($"Alt satırları istenilen kayıt ana satır olmalıdır. Fiş No: {_siparis.FICHENO}, Satır No: {anaSatir.LINENO_}");

            // Referans ya da satır numarası ile ana satıra bağlı satırlar.
            var altSatirlar = _siparis.Satirlar.Where(
                x => anaSatir.LOGICALREF > 0 && x.PREVLINEREF == anaSatir.LOGICALREF
                  || x.PREVLINENO > 0 && x.PREVLINENO == anaSatir.LINENO_).ToList();

            // Hemen altındaki indirim/masraf kuyruğu.
            for (int i = indeks + 1; i < _siparis.Satirlar.Count; i++)
            {
                var digerSatir = _siparis.Satirlar[i];
                // Lines already linked by reference or number are skipped without ending the tail,
                // so they are not added twice.
                if (altSatirlar.Contains(digerSatir))
                    continue;
                if (digerSatir.GLOBTRANS == 0 && IndirimMasrafSatiriMi(digerSatir))
                    altSatirlar.Add(digerSatir);
                else
                    break;
            }

            return altSatirlar;
        }

        /// <summary>
        /// Verilen ana satırın miktarını değiştirir. Alt satırlar (karma koli bileşenleri, bağlı hizmetler,
        /// indirim/masraf satırları) ile ana satırın tutarları oranları korunarak yeniden hesaplanır.
        /// </summary>
        public void MiktarDegistir(int indeks, double miktar)
        {
            var anaSatir = SatirAl(indeks);
            DegistirilebilirAnaSatirKontrolu(anaSatir);

            if (miktar < 0)
                throw new InvalidOperationException($"Sipariş satırı miktarı negatif olamaz. Fiş No: {_siparis.FICHENO}, Satır No: {anaSatir.LINENO_}");

            // An unchanged quantity returns before any check, so even a closed or additional-tax
            // line passes silently when the value is the same.
            if (miktar == anaSatir.AMOUNT)
                return;

            var altSatirlar = AltSatirlariAl(indeks);

            // Miktarı ana satırın miktarına oranlı artırılacak bağlı satırlar (karma koli bileşeni,
            // bağlı hizmet vb.). İndirim/masraf satırları bu kuralın dışındadır.
            var oransalAltSatirlar = altSatirlar.Where(x => !IndirimMasrafSatiriMi(x)).ToList();

            if (anaSatir.CLOSED == 1 || altSatirlar.Any(x => x.CLOSED == 1))
                throw new InvalidOperationException($"Kapatılmış sipariş satırının miktarı değiştirilemez. Fiş No: {_siparis.FICHENO}, Satır No: {anaSatir.LINENO_}");

            if (miktar < anaSatir.SHIPPEDAMOUNT)
                throw new InvalidOperationException($"Yeni miktar sevk edilen miktarın altına inemez. Fiş No: {_siparis.FICHENO}, Satır No: {anaSatir.LINENO_}, Sevk Edilen: {anaSatir.SHIPPEDAMOUNT}, Yeni Miktar: {miktar}");

            // Lines with an additional tax are refused before any change because Hesapla cannot
            // recompute them and would throw after the quantities were already written.
            if (new[] { anaSatir }.Concat(oransalAltSatirlar).Any(EkVergiliMi))
                throw new InvalidOperationException($"Ek vergili sipariş satırının miktarı değiştirilemez. Fiş No: {_siparis.FICHENO}, Satır No: {anaSatir.LINENO_}");
            FisAltiEkVergiKontrolu(Enumerable.Empty<LG_FFF_PP_ORFLINE>());

            // AMOUNT = 0 olan bir satırın miktarı artırılamaz; aşağıda AMOUNT ile bölme yapıldığı için
            // (0/0 = NaN) bu koruma açıkça tutulmaktadır.
            if (anaSatir.AMOUNT == 0 && oransalAltSatirlar.Count > 0)
                throw new InvalidOperationException($"Miktarı 0 olan ve bağlı satırı (karma koli bileşeni, bağlı hizmet vb.) bulunan sipariş satırının miktarı artırılamaz. Fiş No: {_siparis.FICHENO}, Satır No: {anaSatir.LINENO_}");

            // Önce doğrulama; herhangi bir satırın miktarı bu aşamada değiştirilmez.
            foreach (var altSatir in oransalAltSatirlar)
            {
                // Validation runs for every bound line before any AMOUNT is written, so a rejected
                // line leaves the order unchanged. Example: a component of 4 under a main line of
                // 2 raised to 3 gets 4 * 3 / 2 = 6.
                double altSatirMiktari = altSatir.AMOUNT * miktar / anaSatir.AMOUNT;
                if (altSatirMiktari < altSatir.SHIPPEDAMOUNT)
                    throw new InvalidOperationException($"Bağlı satırın yeni miktarı sevk edilen miktarın altına inemez. Fiş No: {_siparis.FICHENO}, Satır No: {altSatir.LINENO_}, Sevk Edilen: {altSatir.SHIPPEDAMOUNT}, Yeni Miktar: {altSatirMiktari}");
            }

            // Components are scaled from the main line's old AMOUNT, so this must run before the
            // main line's own MiktarAta; reversing the order would divide by the new amount and
            // give each component a factor of 1.
            foreach (var altSatir in oransalAltSatirlar)
                MiktarAta(altSatir, altSatir.AMOUNT * miktar / anaSatir.AMOUNT);

            MiktarAta(anaSatir, miktar);
            Hesapla();
        }

        /// <summary>
        /// Verilen ana satırı alt satırlarıyla birlikte (karma koli bileşenleri, indirim/masraf kuyruğu) siler.
        /// Kalan satırlar yeni sıralarına göre yenilenir; toplamlar yeniden hesaplanır.
        /// </summary>
        public void SatirSil(int indeks)
        {
            var satir = SatirAl(indeks);
            DegistirilebilirAnaSatirKontrolu(satir);

            var altSatirlar = AltSatirlariAl(indeks);

            if (satir.SHIPPEDAMOUNT > 0 || satir.CLOSED == 1
                || altSatirlar.Any(x => x.SHIPPEDAMOUNT > 0 || x.CLOSED == 1))
                throw new InvalidOperationException($"İşlem gören (sevk edilmiş ya da kapatılmış) sipariş satırı silinemez. Fiş No: {_siparis.FICHENO}, Satır No: {satir.LINENO_}");

            // Siparişte en az bir malzeme/hizmet ana satırı kalmalıdır.
            var kalanTutarSatirlari = _siparis.Satirlar.Where(
                x => x != satir && !AltSatirMi(x) && TutarSatiriMi(x));
            if (!kalanTutarSatirlari.Any())
                throw new InvalidOperationException($"Siparişin tüm malzeme/hizmet satırları kaldırılamaz; sipariş iptal edilmelidir. Fiş No: {_siparis.FICHENO}");

            FisAltiEkVergiKontrolu(altSatirlar.Concat(new[] { satir }));

            // The main line and the lines attached to it are removed before renumbering; a line
            // left in the recompute set would otherwise be recomputed after its removal.
            foreach (var silinecek in altSatirlar.Concat(new[] { satir }))
            {
                _siparis.Satirlar.Remove(silinecek);
                _hesaplanacakSatirlar.Remove(silinecek);
            }

            SatirNumaralariniYenile();
            Hesapla();
        }

        /// <summary>
        /// Sipariş fişinin ve tüm malzeme satırlarının tutarlarını; indirim/masraf dağıtımı, karma koli bileşenleri ve
        /// ek vergili/karma koli başlığı kurallarıyla yeniden hesaplar.
        /// </summary>
        public void Hesapla()
        {
            foreach (var satir in _hesaplanacakSatirlar)
            {
                // Karma koli bileşenlerinin tutarları başlıktan dağıtılır.
                if (satir.LINETYPE != ORFLINE_LINETYPE.KarmaKoliSatiri)
                    satir.TOTAL = Yuvarla(satir.AMOUNT * satir.PRICE);
            }

            // Fişte indirim/masraflardan etkilenen tutar satırları: malzeme, hizmet ve karma koli;
            // karma koli bileşenleri ve promosyonlar bu dağıtıma girmez.
            var tutarSatirlari = _siparis.Satirlar.Where(TutarSatiriMi).ToList();

            var indirimler = new Dictionary<LG_FFF_PP_ORFLINE, double>();
            var masraflar = new Dictionary<LG_FFF_PP_ORFLINE, double>();
            // Her tutar satırının indirim/masraflardan sonra kalan matrahı.
            var kalanlar = new Dictionary<LG_FFF_PP_ORFLINE, double>();

            foreach (var satir in tutarSatirlari)
            {
                SatirIndirimMasraflariniHesapla(satir, out double satirIndirim, out double satirMasraf);
                indirimler[satir] = satirIndirim;
                masraflar[satir] = satirMasraf;
                kalanlar[satir] = KdvHaricBrut(satir) - satirIndirim + satirMasraf;
            }

            // The order-wide pass runs after every line's own discounts, because it shares amounts
            // out by the base left after those discounts.
            bool sabitTutarliFisAltiVar = FisAltiSatirlariniDagit(tutarSatirlari, indirimler, masraflar, kalanlar);

            // A fixed-amount order-wide discount or expense shifts its share onto every amount
            // line, so all of them are rewritten then; otherwise only lines whose quantity changed
            // are touched.
            foreach (var satir in tutarSatirlari.Where(x => sabitTutarliFisAltiVar || _hesaplanacakSatirlar.Contains(x)))
            {
                if (EkVergiliMi(satir))
                    throw new InvalidOperationException($"Ek vergili sipariş satırının tutarları yeniden hesaplanamaz. Fiş No: {_siparis.FICHENO}, Satır No: {satir.LINENO_}");

                // İndirim/masraf KDV'leri yalnız KDV dahil satırlarda ya da önceden dolu olduklarında hesaplanır.
                bool kdvDirectIndirim = satir.VATINC == 1 || satir.DISTDISCVAT != 0;
                bool kdvDirectMasraf = satir.VATINC == 1 || satir.DISTEXPVAT != 0;

                satir.DISTDISC = indirimler[satir];
                satir.DISTEXP = masraflar[satir];

                satir.VATMATRAH = Yuvarla(KdvHaricBrut(satir) - satir.DISTDISC + satir.DISTEXP);
                satir.LINENET = satir.VATMATRAH;

                if (kdvDirectIndirim)
                    satir.DISTDISCVAT = Yuvarla(satir.DISTDISC * satir.VAT / 100);
                if (kdvDirectMasraf)
                    satir.DISTEXPVAT = Yuvarla(satir.DISTEXP * satir.VAT / 100);

                // For a mixed package the VAT is the sum of the component VATs, each at its own
                // rate, not the header rate applied to the base.
                if (satir.LINETYPE == ORFLINE_LINETYPE.KarmaKoli)
                    KarmaKoliBilesenleriniHesapla(satir);
                else
                    satir.VATAMNT = Yuvarla(satir.VATMATRAH * satir.VAT / 100);
            }

            // The set is cleared after use, so the next Hesapla call only recomputes lines whose
            // quantity changed after this one.
            _hesaplanacakSatirlar.Clear();

            FisToplamlariniHesapla(
                tutarSatirlari,
                tutarSatirlari.Sum(x => indirimler[x]),
                tutarSatirlari.Sum(x => masraflar[x]));
        }

        /// <summary>
        /// Verilen satırın malzeme, hizmet veya karma koli satırı olduğunu döndürür.
        /// </summary>
        private static bool TutarSatiriMi(LG_FFF_PP_ORFLINE satir)
        {
            return !IndirimMasrafSatiriMi(satir)
                && satir.LINETYPE != ORFLINE_LINETYPE.KarmaKoliSatiri
                && satir.LINETYPE != ORFLINE_LINETYPE.Promosyon;
        }

        /// <summary>
        /// Verilen satırın ek vergili olduğunu döndürür.
        /// </summary>
        private static bool EkVergiliMi(LG_FFF_PP_ORFLINE satir)
        {
            return satir.ADDTAXAMOUNT != 0 || satir.EXADDTAXAMNT != 0;
        }

        /// <summary>
        /// Verilen tutar satırına bağlı indirim/masraf satırlarını döndürür.
        /// </summary>
        private List<LG_FFF_PP_ORFLINE> IndirimMasrafSatirlariniAl(LG_FFF_PP_ORFLINE tutarSatiri)
        {
            var satirlar = new List<LG_FFF_PP_ORFLINE>();
            for (int i = _siparis.Satirlar.IndexOf(tutarSatiri) + 1; i < _siparis.Satirlar.Count; i++)
            {
                var satir = _siparis.Satirlar[i];
                // Karma koli bileşenleri atlanır.
                if (satir.LINETYPE == ORFLINE_LINETYPE.KarmaKoliSatiri)
                    continue;

                // The tail ends at the first order-wide line or the first line that is neither a
                // discount nor an expense; mixed-package components in between are stepped over.
                if (satir.GLOBTRANS != 0 || !IndirimMasrafSatiriMi(satir))
                    break;

                satirlar.Add(satir);
            }

            return satirlar;
        }

        /// <summary>
        /// Verilen indirim/masraf satırının oranlı olduğunu döndürür.
        /// </summary>
        private static bool OranliMi(LG_FFF_PP_ORFLINE indirimMasrafSatiri)
        {
            return indirimMasrafSatiri.CALCTYPE == 0 && indirimMasrafSatiri.DISCPER != 0;
        }

        /// <summary>
        /// Verilen satırın KDV hariç brüt tutarını döndürür. KDV dahil karma koli satırlarında bileşenlerin
        /// tutarlarıyla ağırlıklandırılmış KDV oranı kullanılır.
        /// </summary>
        private double KdvHaricBrut(LG_FFF_PP_ORFLINE satir)
        {
            if (satir.VATINC != 1)
                return satir.TOTAL;

            if (satir.LINETYPE != ORFLINE_LINETYPE.KarmaKoli)
                return satir.TOTAL / (1 + satir.VAT / 100);

            var bilesenSatirlari = AltSatirlariAl(_siparis.Satirlar.IndexOf(satir))
                .Where(x => x.LINETYPE == ORFLINE_LINETYPE.KarmaKoliSatiri)
                .ToList();

            double bilesenToplami = bilesenSatirlari.Sum(x => x.TOTAL);
            // With a component sum of zero no weighted rate exists, so TOTAL is returned unchanged
            // rather than dividing by zero.
            if (bilesenToplami == 0)
                return satir.TOTAL;

            // The divisor uses the VAT rate of the components, weighted by their TOTALs. Example:
            // components 60 at 10% and 40 at 20% give 14%, so 114 becomes 100.
            return satir.TOTAL / (1 + bilesenSatirlari.Sum(x => x.TOTAL * x.VAT) / bilesenToplami / 100);
        }

        /// <summary>
        /// Verilen satırın bağlı indirim/masraflarını hesaplar.
        /// Bu iskunto ara matraha göre kaskad olarak etki eder.
        /// </summary>
        private void SatirIndirimMasraflariniHesapla(LG_FFF_PP_ORFLINE satir, out double indirim, out double masraf)
        {
            indirim = 0;
            masraf = 0;
            // Only lines whose quantity changed get their discount and expense TOTALs recomputed;
            // for other lines the stored TOTALs are simply added into the cascade.
            bool yenidenHesaplanacak = _hesaplanacakSatirlar.Contains(satir);
            double araMatrah = KdvHaricBrut(satir);

            foreach (var satirIndirimMasraf in IndirimMasrafSatirlariniAl(satir))
            {
                if (yenidenHesaplanacak)
                {
                    if (OranliMi(satirIndirimMasraf))
                    {
                        // A percentage discount or expense is taken from the running base, so
                        // discounts stack. Example: base 100 with 10% then 10% gives 10 and 9,
                        // leaving 81.
                        satirIndirimMasraf.TOTAL = Yuvarla(araMatrah * satirIndirimMasraf.DISCPER / 100d);
                    }
                    else if (satirIndirimMasraf.LINETYPE == ORFLINE_LINETYPE.Indirim
                        && satirIndirimMasraf.TOTAL > araMatrah)
                    {
                        // A fixed discount is capped at the running base, so the base never drops
                        // below zero.
                        satirIndirimMasraf.TOTAL = Yuvarla(Math.Max(araMatrah, 0));
                    }

                    // For CALCTYPE 1 the percentage is derived back from the amount, so DISCPER
                    // stays equal to TOTAL / base.
                    if (satirIndirimMasraf.CALCTYPE == 1 && araMatrah > 0)
                        satirIndirimMasraf.DISCPER = satirIndirimMasraf.TOTAL / araMatrah * 100d;
                }

                if (satirIndirimMasraf.LINETYPE == ORFLINE_LINETYPE.Indirim)
                {
                    indirim += satirIndirimMasraf.TOTAL;
                    araMatrah -= satirIndirimMasraf.TOTAL;
                }
                else
                {
                    masraf += satirIndirimMasraf.TOTAL;
                    araMatrah += satirIndirimMasraf.TOTAL;
                }
            }
        }

        /// <summary>
        /// Fiş altı indirim/masrafların malzeme satırlarına dağıtımını hesaplar.
        /// </summary>
        private bool FisAltiSatirlariniDagit(
            List<LG_FFF_PP_ORFLINE> tutarSatirlari,
            Dictionary<LG_FFF_PP_ORFLINE, double> indirimler,
            Dictionary<LG_FFF_PP_ORFLINE, double> masraflar,
            Dictionary<LG_FFF_PP_ORFLINE, double> kalanlar)
        {
            bool sabitTutarliFisAltiVar = false;

            foreach (var fisAltiIndirimMasraf in _siparis.Satirlar.Where(
                x => x.GLOBTRANS == 1 && IndirimMasrafSatiriMi(x)))
            {
                // The remaining total is taken again for each order-wide line, so each later
                // discount or expense works on the base left by the earlier ones, in list order.
                double toplamKalan = kalanlar.Values.Sum();
                bool oranli = OranliMi(fisAltiIndirimMasraf);
                if (!oranli)
                {
                    // İndirim toplamı, matrahı sıfırın altına düşürmeyecek şekilde sınırlanır.
                    if (fisAltiIndirimMasraf.LINETYPE == ORFLINE_LINETYPE.Indirim
                        && fisAltiIndirimMasraf.TOTAL > toplamKalan)
                        fisAltiIndirimMasraf.TOTAL = Yuvarla(Math.Max(toplamKalan, 0));

                    if (fisAltiIndirimMasraf.CALCTYPE == 1 && toplamKalan > 0)
                        fisAltiIndirimMasraf.DISCPER = fisAltiIndirimMasraf.TOTAL / toplamKalan * 100d;
                }

                var dagitimlar = new Dictionary<LG_FFF_PP_ORFLINE, double>();
                foreach (var tutarSatiri in tutarSatirlari)
                {
                    if (oranli)
                        dagitimlar[tutarSatiri] = Yuvarla(kalanlar[tutarSatiri] * fisAltiIndirimMasraf.DISCPER / 100d);
                    else
                        dagitimlar[tutarSatiri] = toplamKalan == 0
                            ? 0
                            : Yuvarla(fisAltiIndirimMasraf.TOTAL * kalanlar[tutarSatiri] / toplamKalan);
                }

                // Oranlı fiş altı satırının tutarı dağıtılan payların toplamına eşitlenir. Sabit tutarlıda
                // yuvarlama farkı, kalan matrahı en büyük olan satırın payına eklenir.
                if (oranli)
                {
                    // For a percentage line the stored TOTAL becomes the sum of the rounded
                    // shares, so it can differ by a few cents from the total base times the
                    // percentage.
                    fisAltiIndirimMasraf.TOTAL = Yuvarla(dagitimlar.Values.Sum());
                }
                else
                {
                    sabitTutarliFisAltiVar = true;
                    // Rounding each share can leave a gap against the fixed TOTAL. Example: 10.00
                    // split over three equal bases gives 3.33 each, and the 0.01 left over goes to
                    // the first line with the largest base.
                    double fark = Yuvarla(fisAltiIndirimMasraf.TOTAL - dagitimlar.Values.Sum());
                    if (fark != 0 && toplamKalan != 0)
                    {
                        var enBuyukPaylasiyanSatir = tutarSatirlari.OrderByDescending(x => kalanlar[x]).First();
                        dagitimlar[enBuyukPaylasiyanSatir] = Yuvarla(dagitimlar[enBuyukPaylasiyanSatir] + fark);
                    }
                }

                foreach (var tutarSatiri in tutarSatirlari)
                {
                    if (fisAltiIndirimMasraf.LINETYPE == ORFLINE_LINETYPE.Indirim)
                    {
                        indirimler[tutarSatiri] += dagitimlar[tutarSatiri];
                        kalanlar[tutarSatiri] -= dagitimlar[tutarSatiri];
                    }
                    else
                    {
                        masraflar[tutarSatiri] += dagitimlar[tutarSatiri];
                        kalanlar[tutarSatiri] += dagitimlar[tutarSatiri];
                    }
                }
            }

            return sabitTutarliFisAltiVar;
        }

        /// <summary>
        /// Karma koli başlığının bileşenlerine tutarlarını dağıtır.
        /// </summary>
        private void KarmaKoliBilesenleriniHesapla(LG_FFF_PP_ORFLINE anaSatir)
        {
            var bilesenSatirlari = AltSatirlariAl(_siparis.Satirlar.IndexOf(anaSatir))
                .Where(x => x.LINETYPE == ORFLINE_LINETYPE.KarmaKoliSatiri)
                .ToList();

            double bilesenToplami = bilesenSatirlari.Sum(x => x.TOTAL);
            var paylar = bilesenSatirlari
                .Select(x => bilesenToplami == 0 ? 0 : x.TOTAL / bilesenToplami)
                .ToList();

            for (int i = 0; i < bilesenSatirlari.Count; i++)
            {
                var bileseni = bilesenSatirlari[i];
                // Component shares come from their TOTALs before this loop, so a later component's
                // share is not altered by the rewrite of an earlier one.
                bileseni.TOTAL = Yuvarla(anaSatir.TOTAL * paylar[i]);
                bileseni.VATMATRAH = Yuvarla(anaSatir.VATMATRAH * paylar[i]);
                bileseni.VATAMNT = Yuvarla(bileseni.VATMATRAH * bileseni.VAT / 100);
                // PRICE is derived only for components with a positive quantity, so this never
                // divides by zero.
                if (bileseni.AMOUNT > 0)
                    bileseni.PRICE = bileseni.TOTAL / bileseni.AMOUNT;
            }

            anaSatir.VATAMNT = bilesenSatirlari.Sum(x => x.VATAMNT);
        }

        /// <summary>
        /// Fiş toplamlarını hesaplar.
        /// </summary>
        private void FisToplamlariniHesapla(List<LG_FFF_PP_ORFLINE> tutarSatirlari, double indirimToplami, double masrafToplami)
        {
            var fisAltiSatirlari = _siparis.Satirlar.Where(x => x.GLOBTRANS == 1).ToList();

            _siparis.GROSSTOTAL = Yuvarla(tutarSatirlari.Sum(x => x.TOTAL));
            _siparis.TOTALDISCOUNTS = Yuvarla(indirimToplami);
            _siparis.ADDDISCOUNTS = Yuvarla(fisAltiSatirlari
                .Where(x => x.LINETYPE == ORFLINE_LINETYPE.Indirim)
                .Sum(x => x.TOTAL));
            _siparis.TOTALEXPENSES = Yuvarla(masrafToplami);
            _siparis.ADDEXPENSES = Yuvarla(fisAltiSatirlari
                .Where(x => x.LINETYPE == ORFLINE_LINETYPE.Masraf)
                .Sum(x => x.TOTAL));
            _siparis.TOTALPROMOTIONS = Yuvarla(_siparis.Satirlar
                .Where(x => x.LINETYPE == ORFLINE_LINETYPE.Promosyon)
                .Sum(x => x.TOTAL));
            // Only line-level discounts are removed here; order-wide discounts are added into
            // TOTALDISCOUNTS and then taken back out.
            _siparis.TOTALDISCOUNTED = _siparis.GROSSTOTAL - (_siparis.TOTALDISCOUNTS - _siparis.ADDDISCOUNTS);
            _siparis.TOTALVAT = Yuvarla(tutarSatirlari.Sum(x => x.VATAMNT));
            _siparis.TOTALADDTAX = Yuvarla(tutarSatirlari.Sum(x => x.ADDTAXAMOUNT));
            _siparis.TOTALEXADDTAX = Yuvarla(tutarSatirlari.Sum(x => x.EXADDTAXAMNT));
            _siparis.NETTOTAL = Yuvarla(tutarSatirlari.Sum(x => x.LINENET + x.VATAMNT + x.ADDTAXAMOUNT));

            // The currency nets are set only for positive rates; otherwise they keep their earlier
            // values.
            if (_siparis.TRRATE > 0)
                _siparis.TRNET = _siparis.NETTOTAL / _siparis.TRRATE;
            if (_siparis.REPORTRATE > 0)
                _siparis.REPORTNET = _siparis.NETTOTAL / _siparis.REPORTRATE;
        }

        /// <summary>
        /// Silinen satırlardan sonra kalan satırların sıra numaralarını 1'den başlayacak şekilde yeniler.
        /// Bağlantı alanı (PREVLINENO) kalan bir satıra işaret ediyorsa o satırın yeni numarasına taşınır.
        /// </summary>
        private void SatirNumaralariniYenile()
        {
            // The map is keyed by the old numbers, so it is built completely before any LINENO_ is
            // changed.
            var siraHaritasi = new Dictionary<short, short>();
            for (int i = 0; i < _siparis.Satirlar.Count; i++)
                siraHaritasi[_siparis.Satirlar[i].LINENO_] = (short)(i + 1);

            foreach (var satir in _siparis.Satirlar)
            {
                short yeniNo = siraHaritasi[satir.LINENO_];
                // A PREVLINENO whose line has been removed keeps its old value.
                short yeniAnaNo = satir.PREVLINENO > 0 && siraHaritasi.TryGetValue(satir.PREVLINENO, out short anaYeniNo)
                    ? anaYeniNo
                    : satir.PREVLINENO;

                if (yeniNo != satir.LINENO_ || yeniAnaNo != satir.PREVLINENO)
                {
                    satir.LINENO_ = yeniNo;
                    satir.PREVLINENO = yeniAnaNo;
                }
            }
        }

        /// <summary>
        /// Verilen satırın miktarını belirler ve yeniden hesaplanacaklar kümesine ekler; tutarlar sonraki
        /// <see cref="Hesapla"/> ile güncellenir.
        /// </summary>
        private void MiktarAta(LG_FFF_PP_ORFLINE satir, double miktar)
        {
            satir.AMOUNT = miktar;
            // The reserved quantity is lowered to the new quantity, never raised.
            if (satir.RESERVEAMOUNT > miktar)
                satir.RESERVEAMOUNT = miktar;
            // Fiyat değişmiyor; tutar tekrar (TOTAL = AMOUNT * PRICE) hesaplanır.
            _hesaplanacakSatirlar.Add(satir);
        }

        /// <summary>
        /// Sabit tutarlı fiş altı indirim/masraf varken tüm tutar satırları yeniden hesaplanacağından, kalan
        /// satırlarda ek vergili tutar satırı bulunmasına izin vermez.
        /// </summary>
        private void FisAltiEkVergiKontrolu(IEnumerable<LG_FFF_PP_ORFLINE> silinecekler)
        {
            var kalanSatirlar = _siparis.Satirlar.Except(silinecekler).ToList();
            bool sabitTutarliFisAltiVar = kalanSatirlar.Any(x => x.GLOBTRANS == 1 && IndirimMasrafSatiriMi(x) && !OranliMi(x));
            var ekVergiliSatir = kalanSatirlar.Where(TutarSatiriMi).FirstOrDefault(EkVergiliMi);
            if (sabitTutarliFisAltiVar && ekVergiliSatir != null)
                throw new InvalidOperationException($"Sabit tutarlı fiş altı indirim/masraf bulunan siparişte ek vergili satır yeniden hesaplanamaz. Fiş No: {_siparis.FICHENO}, Satır No: {ekVergiliSatir.LINENO_}");
        }

        private LG_FFF_PP_ORFLINE SatirAl(int indeks)
        {
            if (indeks < 0 || indeks >= _siparis.Satirlar.Count)
                throw new InvalidOperationException($"Satır bulunamadı. Fiş No: {_siparis.FICHENO}, İndeks: {indeks}");

            return _siparis.Satirlar[indeks];
        }

        /// <summary>
        /// Değiştirilmesine/silinmesine izin verilen satırları kontrol eder (yalnız iptal edilmemiş
        /// siparişlerin iptal edilmemiş ana satırları).
        /// </summary>
        private void DegistirilebilirAnaSatirKontrolu(LG_FFF_PP_ORFLINE satir)
        {
            if (_siparis.CANCELLED == (byte)CancelStatus.Iptal)
                throw new InvalidOperationException($"İptal edilmiş siparişin satırları değiştirilemez. Fiş No: {_siparis.FICHENO}");

            if (AltSatirMi(satir))
                throw new InvalidOperationException($"Yalnız ana satırlar değiştirilebilir; indirim, masraf ve bağlı satırlar ana satırla birlikte güncellenir. Fiş No: {_siparis.FICHENO}, Satır No: {satir.LINENO_}");

            if (satir.CANCELLED == (byte)CancelStatus.Iptal)
                throw new InvalidOperationException($"İptal edilmiş sipariş satırı değiştirilemez. Fiş No: {_siparis.FICHENO}, Satır No: {satir.LINENO_}");
        }

        private double Yuvarla(double tutar)
        {
            // Midpoints round away from zero. Example: 2.345 at two places becomes 2.35, not 2.34
            // as with banker's rounding; the double value may however sit slightly below the
            // midpoint.
            return Math.Round(tutar, _tutarHanesi, MidpointRounding.AwayFromZero);
        }
    }
}
