/*
 * Works out the cost of one item within one accounting period in several ways and returns each as
 * a MaliyetSonuc whose Islemler list records every step taken. The ways are the ERP average value
 * table, price cards, the last purchase or sale, the last production entry, the last entry, the
 * period average, a day-by-day weighted average of stock on hand, and FIFO. The constructor takes
 * the firm and period contexts from the given period context; period tables (GNTOTST, STLINE,
 * SLTRANS) and firm tables (PRCLIST, ITEMS) are queried, and unit conversions go through the
 * firm's Malzeme and Birim services. Most stock-line methods build a StokFisSatiriFiltre, fetch
 * lines and pass them to a shared helper: SonMaliyetleriAl for the newest usable document,
 * StoktaKalanlarinOrtalamasiMaliyetHesapla for the running average, or FifoHesapla. A missing unit
 * multiplier or item throws InvalidOperationException, while finding no data returns a result with
 * Maliyet left unset or set to 0.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Services
{
    /// <summary>
    /// Maliyet servisi.
    /// </summary>
    public class MaliyetService
    {
        private readonly LogoContext _logoContext;
        /// <summary>
        /// Firm-level context, used for price cards, item records and the Malzeme and Birim unit
        /// services.
        /// </summary>
        private readonly FirmContext _firmContext;
        /// <summary>
        /// Period-level context, used for the period's stock lines, serial/lot movements and
        /// GNTOTST rows.
        /// </summary>
        private readonly PeriodContext _periodContext;

        /// <param name="periodContext">Dönem bağlamı.</param>
        public MaliyetService(PeriodContext periodContext)
        {
            // The check must run before the next lines, which dereference
            // periodContext.FirmContext.
            Check.NotNull(periodContext, nameof(periodContext));
            _logoContext = periodContext.FirmContext.LogoContext;
            _firmContext = periodContext.FirmContext;
            _periodContext = periodContext;
        }

        /// <summary>
        /// GNTOTST tablosundan malzeme ve ambar bazında maliyet alır.
        /// </summary>
        /// <param name="malzemeId">Malzeme LOGICALREF.</param>
        /// <param name="birimId">Birim LOGICALREF.</param>
        /// <param name="ambarNo">Ambar numarası.</param>
        /// <returns>Maliyet. Maliyet bulunamazsa null.</returns>
        public MaliyetSonuc ERPMaliyetiAl(int malzemeId, int birimId, short? ambarNo)
        {
            // Both ids are validated before any query runs, so bad ids fail before anything is
            // logged or read.
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(birimId, nameof(birimId));

            var sonuc = new MaliyetSonuc();
            // A missing warehouse number is replaced by -1 so the lookup below always gets a
            // value; OrtalamaMaliyetAl applies the same substitution.
            ambarNo ??= -1;
            sonuc.Islemler.Add($"GNTOTST satırı alınıyor. Malzeme Id: {malzemeId}. Ambar No: {ambarNo}");

            var gntotst = _periodContext.GNTOTST.MalzemeIdVeAmbarNoIleBul(malzemeId, ambarNo.Value);
            // No GNTOTST row is not treated as an error: the result comes back holding only its
            // log entries, with Maliyet at its default.
            if (gntotst == null)
            {
                sonuc.Islemler.Add("GNTOTST satırı bulunamadı");
                return sonuc;
            }
            sonuc.Islemler.Add($"GNTOTST satırı bulundu. Malzeme Id: {malzemeId}. Maliyet: {gntotst.AVGVALUE}");

            // Unlike a missing GNTOTST row, a missing multiplier for the requested unit throws,
            // because AVGVALUE cannot be expressed in that unit without it.
            var birimCarpani = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, birimId);
            if (birimCarpani == null)
            {
                throw new InvalidOperationException($"Birim çarpanı bulunamadı. Malzeme Id: {malzemeId}, Birim Id: {birimId}");
            }

            // AVGVALUE is passed through the multiplier to turn it into a price per requested
            // unit.
            sonuc.Maliyet = birimCarpani.AltBirimFiyatiniHesapla(gntotst.AVGVALUE);
            sonuc.Islemler.Add($"Birim çevrimi yapıldı. Birim Id: {birimCarpani.BirimId}. Maliyet: {sonuc.Maliyet}");

            return sonuc;
        }

        /// <summary>
        /// Thin public entry point; it only fixes the price list type to purchase before delegating
        /// to FiyatKartiMaliyetiAl.
        /// </summary>
        public MaliyetSonuc SatinAlmaFiyatKartiMaliyetiAl(int malzemeId, int birimId, DateTime tarih, short? oncelik, short? siralama)
        {
            return FiyatKartiMaliyetiAl(PRCLIST_PTYPE.SatinAlma, malzemeId, birimId, tarih, oncelik, siralama);
        }

        /// <summary>
        /// Same as the purchase variant, but reads sales price cards.
        /// </summary>
        public MaliyetSonuc SatisFiyatKartiMaliyetiAl(int malzemeId, int birimId, DateTime tarih, short? oncelik, short? siralama)
        {
            return FiyatKartiMaliyetiAl(PRCLIST_PTYPE.Satis, malzemeId, birimId, tarih, oncelik, siralama);
        }

        private MaliyetSonuc FiyatKartiMaliyetiAl(PRCLIST_PTYPE tur, int malzemeId, int birimId, DateTime tarih, short? oncelik, short? siralama)
        {
            // Date, local currency and a rate of 1 are set up front, so the early return when no
            // card is found still carries them.
            var maliyetSonuc = new MaliyetSonuc
            {
                MaliyetTarihi = tarih,
                DovizTuru = CURTYPE.YerelParaBirimi,
                DovizKuru = 1
            };

            maliyetSonuc.Islemler.Add($"Satın alma fiyat kartları alınıyor. Malzeme Id: {malzemeId}. Birim Id: {birimId}. Tarih: {tarih}. Öncelik: {oncelik}. Sıralama: {siralama}");

            // The card must be in use, of the given type, for this item and usable with the
            // requested unit; both the start-date and end-date bounds are set to tarih.
            var filtre = new MalzemeFiyatKartiFiltre
            {
                MalzemeId = malzemeId,
                Kullanimda = true,
                Tur = tur,
                Oncelik = oncelik,
                Siralama = siralama,
                BaslangicTarihiSon = tarih,
                BitisTarihiIlk = tarih,
                KullanilabilirBirimId = birimId,
            };
            var fiyatKartlari = _firmContext.PRCLIST.Bul(filtre);

            maliyetSonuc.Islemler.Add(string.Format("{0} adet satın alma fiyat kartı listelendi", fiyatKartlari.Count));

            // The last card in the order returned by PRCLIST.Bul is taken, so which card wins
            // depends on the ordering that Bul applies.
            var siraliFiyatKartlari = fiyatKartlari.LastOrDefault();
            if (siraliFiyatKartlari == null)
            {
                maliyetSonuc.Islemler.Add("Fiyat kartı bulunamadı");
                return maliyetSonuc;
            }

            maliyetSonuc.Islemler.Add($"Fiyat kartı bulundu. Id: {siraliFiyatKartlari.LOGICALREF}. Birim Id: {siraliFiyatKartlari.UOMREF}. Döviz: {siraliFiyatKartlari.CURRENCY}. Fiyat: {siraliFiyatKartlari.PRICE}");

            double fiyat = siraliFiyatKartlari.PRICE;

            // A VAT-inclusive price is brought back to net using the item's VAT rate. For example,
            // PRICE 118 with VAT 18 gives 118 / 1.18 = 100.
            if (siraliFiyatKartlari.INCVAT == PRCLIST_INCVAT.Dahil)
            {
                var malzeme = _firmContext.ITEMS.IdIleBul(malzemeId);
                if (malzeme == null)
                {
                    throw new InvalidOperationException($"Malzeme bulunamadı. Id: {malzemeId}");
                }

                fiyat = siraliFiyatKartlari.PRICE / (1 + malzeme.VAT / 100d);
                maliyetSonuc.Islemler.Add($"Kdv hariç fiyat hesaplandı. Fiyat: {fiyat}");
            }

            // Conversion runs only when the card's unit differs from the requested one; otherwise
            // the net price is used as it is.
            if (siraliFiyatKartlari.UOMREF != birimId)
            {
                fiyat = _firmContext.Services.Birim.BirimFiyatHesapla(malzemeId, fiyat, siraliFiyatKartlari.UOMREF, birimId);
                maliyetSonuc.Islemler.Add($"Hedef birim fiyat hesaplandı. Fiyat: {fiyat}. Kaynak Birim Id: {siraliFiyatKartlari.UOMREF}. Hedef Birim Id: {birimId}");
            }

            maliyetSonuc.Maliyet = fiyat;
            maliyetSonuc.DovizTuru = siraliFiyatKartlari.CURRENCY;
            // The price stays in the card's currency; the rate is 1 for the default currency or
            // TRY and default otherwise, and no exchange rate is looked up here.
            maliyetSonuc.DovizKuru = siraliFiyatKartlari.CURRENCY == default || siraliFiyatKartlari.CURRENCY == CURTYPE.TRY ? 1 : default;
            maliyetSonuc.DovizTarihi = tarih;

            return maliyetSonuc;
        }

        /// <summary>
        /// Last purchase cost: non-cancelled incoming item lines on purchase dispatch or invoice
        /// documents dated up to tarih, optionally narrowed by warehouse and minimum price, then
        /// resolved by SonMaliyetleriAl.
        /// </summary>
        public MaliyetSonuc SonSatinAlmaMaliyetiAl(int malzemeId, int hedefBirimId, DateTime tarih, short? ambarNo, double? minimumMaliyet, bool netMaliyet)
        {
            var sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add($"Son satın alma satırları alınıyor. Malzeme Id: {malzemeId}. Tarih: {tarih}. Ambar No: {ambarNo}");

            var filtre = new StokFisSatiriFiltre();
            filtre.IOCODE.Add(IOCODE.Giris);
            filtre.SatirTurleri.Add(STLINE_LINETYPE.Malzeme);
            filtre.MalzemeIdleri.Add(malzemeId);
            filtre.TarihSon = tarih;
            filtre.FisTurleri.AddRange(new List<StokFisSatirTurleri> { StokFisSatirTurleri.Mal_Alim_Irsaliyesi, StokFisSatirTurleri.Mal_Alim_Faturasi });
            filtre.IptalEdildi = false;
            // The warehouse list is filled only when a number is given; otherwise it stays empty.
            if (ambarNo != null)
                filtre.Ambarlar.Add((short)ambarNo);
            if (minimumMaliyet != null)
                filtre.FiyatMinimum = minimumMaliyet;

            var satirlar = _periodContext.STLINE.Bul(filtre);

            return SonMaliyetleriAl(satirlar, netMaliyet, sonuc, hedefBirimId);
        }

        /// <summary>
        /// Mirror of SonSatinAlmaMaliyetiAl for outgoing lines on sales dispatch and sales invoice
        /// documents.
        /// </summary>
        public MaliyetSonuc SonSatisMaliyetiAl(int malzemeId, int hedefBirimId, DateTime tarih, short? ambarNo, double? minimumMaliyet, bool netMaliyet)
        {
            var sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add($"Son satış satırları alınıyor. Malzeme Id: {malzemeId}. Tarih: {tarih}. Ambar No: {ambarNo}");

            var filtre = new StokFisSatiriFiltre();
            filtre.IOCODE.Add(IOCODE.Cikis);
            filtre.SatirTurleri.Add(STLINE_LINETYPE.Malzeme);
            filtre.MalzemeIdleri.Add(malzemeId);
            filtre.TarihSon = tarih;
            filtre.FisTurleri.AddRange(new List<StokFisSatirTurleri> { StokFisSatirTurleri.Satis_Irsaliyesi, StokFisSatirTurleri.Satis_Faturasi });
            filtre.IptalEdildi = false;
            if (ambarNo != null)
                filtre.Ambarlar.Add((short)ambarNo);
            if (minimumMaliyet != null)
                filtre.FiyatMinimum = minimumMaliyet;

            var satirlar = _periodContext.STLINE.Bul(filtre);

            return SonMaliyetleriAl(satirlar, netMaliyet, sonuc, hedefBirimId);
        }

        /// <summary>
        /// Delegates the whole calculation to ITEMS.OrtalamaMaliyetAl for this period's number; a
        /// null warehouse becomes -1, as in ERPMaliyetiAl.
        /// </summary>
        public MaliyetSonuc OrtalamaMaliyetAl(int malzemeId, short? ambarNo)
        {
            var sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add($"Ortalama maliyet hesaplanıyor. Malzeme Id: {malzemeId}. Ambar No: {ambarNo}");

            sonuc.Maliyet = _firmContext.ITEMS.OrtalamaMaliyetAl(_periodContext.PeriodNumber, malzemeId, ambarNo ?? (short)-1);

            sonuc.Islemler.Add($"Sonuç maliyet:{sonuc.Maliyet}");

            return sonuc;
        }

        /// <summary>
        /// Selects candidate lines through the filter's SonUretimdenGirisMaliyeti flag and always
        /// asks SonMaliyetleriAl for net unit prices.
        /// </summary>
        public MaliyetSonuc SonUretimdenGirisMaliyeti(int malzemeId, DateTime tarih, short? ambarNo, double? minimumMaliyet, int hedefBirimId)
        {
            var sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add($"Son üretimden giriş maliyeti hesaplanıyor.Tarih: {tarih}. Malzeme Id: {malzemeId}. Ambar No: {ambarNo}.");

            var filtre = new StokFisSatiriFiltre();
            filtre.TarihSon = tarih;
            filtre.SonUretimdenGirisMaliyeti = true;
            filtre.MalzemeIdleri.Add(malzemeId);
            filtre.SatirTurleri.Add(STLINE_LINETYPE.Malzeme);

            if (minimumMaliyet != null)
                filtre.FiyatMinimum = minimumMaliyet;
            if (ambarNo != null)
                filtre.Ambarlar.Add((short)ambarNo);
            filtre.IptalEdildi = false;

            var satirlar = _periodContext.STLINE.Bul(filtre);

            sonuc.Islemler.Add($"{satirlar.Count} adet hareket satırı bulundu");

            // SonMaliyetleriAl fills and returns the sonuc instance passed to it.
            var result = SonMaliyetleriAl(satirlar, true, sonuc, hedefBirimId);
            sonuc.Maliyet = result.Maliyet;
            sonuc.Islemler.AddRange(result.Islemler);
            sonuc.Islemler.Add($"Sonuç: {sonuc.Maliyet}");

            return sonuc;
        }

        /// <summary>
        /// Like SonUretimdenGirisMaliyeti, but selects through the SonGirisMaliyeti flag; the
        /// transfer flag is set only when ambarTransferleriniDahilEt is true, so otherwise it keeps
        /// its default.
        /// </summary>
        public MaliyetSonuc SonGirisMaliyeti(int malzemeId, DateTime tarih, short? ambarNo, double? minimumMaliyet,
            bool ambarTransferleriniDahilEt, int hedefBirimId)
        {
            var sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add($"Son giriş maliyeti hesaplanıyor.Tarih: {tarih}. Malzeme Id: {malzemeId}. Ambar No: {ambarNo}.");

            var filtre = new StokFisSatiriFiltre();
            filtre.TarihSon = tarih;
            filtre.MalzemeIdleri.Add(malzemeId);
            filtre.SatirTurleri.Add(STLINE_LINETYPE.Malzeme);
            if (minimumMaliyet != null)
                filtre.FiyatMinimum = minimumMaliyet;
            if (ambarNo != null)
                filtre.Ambarlar.Add((short)ambarNo);
            filtre.IptalEdildi = false;
            filtre.SonGirisMaliyeti = true;
            if (ambarTransferleriniDahilEt)
                filtre.SatinalmalarVeyaAmbarTransferleri = true;

            var satirlar = _periodContext.STLINE.Bul(filtre);

            sonuc.Islemler.Add($"{satirlar.Count} adet hareket satırı bulundu");

            var result = SonMaliyetleriAl(satirlar, true, sonuc, hedefBirimId);
            sonuc.Maliyet = result.Maliyet;
            sonuc.Islemler.AddRange(result.Islemler);
            sonuc.Islemler.Add($"Sonuç: {sonuc.Maliyet}");

            return sonuc;
        }

        /// <summary>
        /// Fetches non-cancelled item lines of all four entry and exit codes up to tarih, with no
        /// warehouse filter, and lets the running-average helper append its trace to this result's
        /// log.
        /// </summary>
        public MaliyetSonuc StoktaKalanlarinOrtalamasiMaliyeti(int malzemeId, DateTime tarih, int hedefBirimId)
        {
            var sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add($"Stokta kalanların ortalaması maliyeti hesaplanıyor. Malzeme Id: {malzemeId}. Tarih: {tarih}.");

            var filtre = new StokFisSatiriFiltre();
            filtre.TarihSon = tarih;
            filtre.MalzemeIdleri.Add(malzemeId);
            filtre.SatirTurleri.Add(STLINE_LINETYPE.Malzeme);
            filtre.IOCODE.AddRange(new List<IOCODE> { IOCODE.Giris, IOCODE.AmbardanGiris, IOCODE.AmbardanCikis, IOCODE.Cikis });
            filtre.IptalEdildi = false;

            var satirlar = _periodContext.STLINE.Bul(filtre);

            sonuc.Islemler.Add($"{satirlar.Count} adet malzeme hareketi bulundu");

            sonuc.Maliyet = StoktaKalanlarinOrtalamasiMaliyetHesapla(satirlar, hedefBirimId, sonuc.Islemler);

            sonuc.Islemler.Add($"Sonuç maliyet:{sonuc.Maliyet}");

            return sonuc;
        }

        /// <summary>
        /// Only plain entry and exit lines are fetched, so warehouse transfers take no part in
        /// FIFO; satirMiktari is expressed in the target unit.
        /// </summary>
        public MaliyetSonuc StokFifoMaliyeti(int malzemeId, DateTime tarih, int hedefBirimId, double satirMiktari)
        {
            var sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add($"Stok FIFO maliyeti hesaplanıyor.Tarih: {tarih}. Malzeme Id: {malzemeId}.");

            var filtre = new StokFisSatiriFiltre();
            filtre.TarihSon = tarih;
            filtre.MalzemeIdleri.Add(malzemeId);
            filtre.SatirTurleri.Add(STLINE_LINETYPE.Malzeme);
            filtre.IOCODE.AddRange(new List<IOCODE> { IOCODE.Giris, IOCODE.Cikis });
            filtre.IptalEdildi = false;

            var satirlar = _periodContext.STLINE.Bul(filtre);

            sonuc.Islemler.Add($"{satirlar.Count} adet malzeme hareketi bulundu");

            sonuc.Maliyet = FifoHesapla(satirlar, satirMiktari, hedefBirimId);
            sonuc.Islemler.Add($"Sonuç maliyet: {sonuc.Maliyet}");

            return sonuc;
        }

        /// <summary>
        /// Returns the cost of the newest document whose lines have a positive total amount and a
        /// positive total quantity. An empty list returns sonuc unchanged apart from a log line.
        /// </summary>
        private MaliyetSonuc SonMaliyetleriAl(List<LG_FFF_PP_STLINE> satirlar, bool netMaliyet, MaliyetSonuc sonuc, int hedefBirimId)
        {
            if (satirlar.Count == 0)
            {
                sonuc.Islemler.Add("Filtre sonrası malzeme hareketi bulunamadığından maliyetler alınamadı.");
                return sonuc;
            }

            // GroupBy keeps the order in which keys first appear, so document groups come out
            // newest first by date, then by time.
            var dokumGrouplari = satirlar
                .OrderByDescending(x => x.DATE_).ThenByDescending(x => x.FTIME) //En son sıra
                .GroupBy(x => x.STFICHEREF);

            // The item id is read from the first line; every caller in this class filters on a
            // single item id, so all lines share it.
            var stokId = satirlar.First().STOCKREF;

            // Hedef birim çarpanı: yalnızca _firmContext'ten (ERP metadata)
            var hedefCarpan = _firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(stokId, hedefBirimId);
            // The target multiplier is fetched once, before the loop, and used for whichever
            // document is chosen.
            if (hedefCarpan == null)
            {
                throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {stokId}, Hedef Birim Id: {hedefBirimId}");
            }

            foreach (var dokumGroup in dokumGrouplari)
            {
                // These totals only decide whether a document is usable; the cost itself comes
                // from the document's first line. For example, a document whose lines total 0 in
                // amount is skipped and the next older one is tried.
                var toplamTutar = dokumGroup.Sum(x => (netMaliyet ? x.NetBirimFiyat() : x.BirimFiyat()) * x.AMOUNT);
                var toplamMiktar = dokumGroup.Sum(x => x.AMOUNT);

                sonuc.Islemler.Add($"Fiş Id: {dokumGroup.Key}. Toplam Miktar: {toplamMiktar}. Toplam Tutar: {toplamTutar}.");

                if (toplamTutar > 0 && toplamMiktar > 0)
                {
                    // Within a group the lines keep the newest-first order, so this is the newest
                    // line of the document.
                    var satirToplamHesaplama = dokumGroup.First();

                    // Kaynak kaydın kendi birimi üzerinden ana birim fiyatı
                    var fiyatKaynakBirim = satirToplamHesaplama.BirimFiyatAnaBirim(netMaliyet ? satirToplamHesaplama.NetBirimFiyat() : satirToplamHesaplama.BirimFiyat());

                    // Kaynak anabirim → hedef alt birim (ERP yöntemiyle)
                    sonuc.Maliyet = hedefCarpan.AltBirimFiyatiniHesapla(fiyatKaynakBirim);
                    // Date and currency are taken from the same line the price came from.
                    sonuc.MaliyetTarihi = satirToplamHesaplama.DATE_;
                    sonuc.DovizTuru = satirToplamHesaplama.TRCURR;
                    sonuc.DovizKuru = satirToplamHesaplama.TRRATE;
                    sonuc.DovizTarihi = satirToplamHesaplama.DATE_;

                    // The first usable document ends the search; if none qualifies, Maliyet is
                    // never assigned.
                    break;
                }
                else
                {
                    sonuc.Islemler.Add($"{dokumGroup.Key} fiş referanslı kayıtta toplam miktar veya toplam tutar 0 olduğu için sonraki fişe geçildi");
                }
            }

            sonuc.Islemler.Add($"Sonuç maliyet: {sonuc.Maliyet}");
            return sonuc;
        }

        /// <summary>
        /// Returns one cost per distinct serial/lot movement id, in target-unit price and quantity,
        /// and reads each table only once. It throws if any movement, linked stock line or target
        /// multiplier is missing.
        /// </summary>
        public List<SeriLotHareketiMaliyetSonuc> SeriLotHareketiMaliyetleriAl(IEnumerable<int> seriLotHareketiIdleri, int hedefBirimId, bool netMaliyet)
        {
            Check.NotEmpty(seriLotHareketiIdleri, nameof(seriLotHareketiIdleri));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));

            // Duplicate ids are removed so that each movement yields exactly one result.
            var idler = seriLotHareketiIdleri.Distinct().ToList();
            foreach (var id in idler)
                Check.Reference(id, nameof(seriLotHareketiIdleri));

            // Tüm seri/lot hareketlerini tek sorgudan al
            var filtre = new SeriLotHareketiFiltre();
            filtre.Idler.AddRange(idler);
            // ToDictionary throws if two rows share a LOGICALREF; the dictionary then lets missing
            // ids be found by key.
            var seriLotHareketleri = _periodContext.SLTRANS.Bul(filtre)
                .ToDictionary(x => x.LOGICALREF);

            var eksikIdler = idler.Where(x => !seriLotHareketleri.ContainsKey(x)).ToList();
            if (eksikIdler.Count > 0)
            {
                throw new InvalidOperationException("Seri/lot hareketi bulunamadı. Id: " + string.Join(", ", eksikIdler));
            }

            // Stok hareket satırlarını tek sorgudan al
            var stokFiltre = new StokFisSatiriFiltre();
            // Only positive stock line references are queried; a movement whose STTRANSREF is 0 or
            // less finds no line below and throws.
            stokFiltre.Idler.AddRange(
                seriLotHareketleri.Values.Select(x => x.STTRANSREF).Where(x => x > 0).Distinct());

            // With no references to look up, the query is skipped and an empty dictionary is used,
            // so every movement then fails the lookup below.
            var stokFisSatirlari = stokFiltre.Idler.Count > 0 ? _periodContext.STLINE.Bul(stokFiltre).ToDictionary(x => x.LOGICALREF) : new Dictionary<int, LG_FFF_PP_STLINE>();
            var sonuclar = new List<SeriLotHareketiMaliyetSonuc>();
            // Aynı malzeme için birim çarpanlarını tek kez çek
            var malzemeBirimCarpanlari = new Dictionary<int, List<MalzemeBirimCarpani>>();
            foreach (var id in idler)
            {
                var seriLotHareketi = seriLotHareketleri[id];
                if (!stokFisSatirlari.TryGetValue(seriLotHareketi.STTRANSREF, out var stokFisSatiri))
                {
                    throw new InvalidOperationException($"Seri/lot hareketine bağlı stok fiş satırı bulunamadı. Seri/Lot Hareketi Id: {id}, Stok Fiş Satırı Id: {seriLotHareketi.STTRANSREF}");
                }

                var sonuc = new SeriLotHareketiMaliyetSonuc
                {
                    SeriLotHareketiId = id,
                    StokFisSatiriId = stokFisSatiri.LOGICALREF,
                    MalzemeId = stokFisSatiri.STOCKREF,
                    MaliyetTarihi = stokFisSatiri.DATE_,
                    DovizTuru = stokFisSatiri.TRCURR,
                    DovizKuru = stokFisSatiri.TRRATE,
                    DovizTarihi = stokFisSatiri.DATE_
                };

                var birimFiyat = netMaliyet ? stokFisSatiri.NetBirimFiyat() : stokFisSatiri.BirimFiyat();
                sonuc.Islemler.Add(
                    $"Stok fiş satırı bulundu. Seri/Lot Hareketi Id: {id}. Stok Fiş Satırı Id: {stokFisSatiri.LOGICALREF}." +
                    $" Malzeme Id: {stokFisSatiri.STOCKREF}. Birim Id: {stokFisSatiri.UOMREF}. Birim Fiyat: {birimFiyat}");

                if (!malzemeBirimCarpanlari.TryGetValue(stokFisSatiri.STOCKREF, out var birimCarpanlari))
                {
                    birimCarpanlari = _firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(stokFisSatiri.STOCKREF);
                    malzemeBirimCarpanlari.Add(stokFisSatiri.STOCKREF, birimCarpanlari);
                }

                var hedefBirimCarpani = birimCarpanlari.FirstOrDefault(x => x.BirimId == hedefBirimId);
                if (hedefBirimCarpani == null)
                {
                    throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {stokFisSatiri.STOCKREF}, Hedef Birim Id: {hedefBirimId}");
                }

                // When UINFO1 or UINFO2 is zero, the line-level main-unit conversion is not used;
                // the price is instead converted from the line's UOMREF through the Birim service,
                // using the cached multiplier list.
                if (stokFisSatiri.UINFO1 == 0 || stokFisSatiri.UINFO2 == 0)
                {
                    sonuc.Maliyet = _firmContext.Services.Birim.BirimFiyatHesapla(stokFisSatiri.STOCKREF, birimFiyat, stokFisSatiri.UOMREF, hedefBirimId, birimCarpanlari);
                }
                else
                {
                    sonuc.Maliyet = hedefBirimCarpani.AltBirimFiyatiniHesapla(stokFisSatiri.BirimFiyatAnaBirim(birimFiyat));
                }

                // MAINAMOUNT is converted to the target unit with the same multiplier used for the
                // price.
                sonuc.GirisMiktari = hedefBirimCarpani.AltBirimMiktariniHesapla(seriLotHareketi.MAINAMOUNT);
                sonuc.Islemler.Add(
                    $"Birim çevrimi yapıldı. Hedef Birim Id: {hedefBirimId}. Maliyet: {sonuc.Maliyet}. Ana Birim Miktarı: {seriLotHareketi.MAINAMOUNT}. Miktar: {sonuc.GirisMiktari}");

                sonuclar.Add(sonuc);
            }

            return sonuclar;
        }

        /// <summary>
        /// Daily weighted average of stock on hand in the target unit. The average moves as
        /// (previous day's closing stock × average + day's entry cost) / (previous closing stock +
        /// day's entry quantity). For example, day 1 brings in 10 at 5, giving an average of 5 and
        /// stock of 10. Day 2 takes out 4 and brings in 6 at 8, giving (10×5 + 48) / (10 + 6) =
        /// 6.125 with stock 12. Negative stock at the end of any day returns 0.
        /// </summary>
        public double StoktaKalanlarinOrtalamasiMaliyetHesapla(List<LG_FFF_PP_STLINE> hareketler, int hedefBirimId, List<string> islemLog = null)
        {
            int dokumsuzSayisi = hareketler.Count(x => x.STFICHEREF == 0);
            // Lines without a document reference (STFICHEREF 0) are dropped before anything else
            // and are only counted in the log.
            hareketler = hareketler.Where(x => x.STFICHEREF != 0).ToList();

            if (dokumsuzSayisi > 0)
                Log(islemLog, $"{dokumsuzSayisi} adet STFICHEREF=0 satır hesaplamaya dahil edilmedi.");

            if (hareketler.Count == 0)
            {
                Log(islemLog, "SONUÇ 0: Hiç hareket satırı yok.");
                return 0;
            }

            // Malzemenin birim çarpanlarını tek seferlik getir; BirimMiktariHesapla ve BirimFiyatHesapla
            // bu listeyi paylaşarak kaynak × hedef çarpan çiftini bulur.
            Log(islemLog, $"Hesaplama başladı. Hedef birim Id: {hedefBirimId}. Hareket sayısı: {hareketler.Count}.");

            // Throws when the lines belong to more than one item; the shared multiplier list is
            // valid for a single item only.
            var carpanlar = _firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(TekMalzemeIdAl(hareketler));

            // Lines are sorted first and then grouped by calendar day, so each group keeps the
            // sorted order within the day.
            var gunlukGruplar = HareketleriSirala(hareketler)
                .GroupBy(x => x.DATE_.Date)
                .ToList();

            double eldeKalanMiktar = 0;
            double ortalamaMaliyet = 0;
            double oncekiStok = 0;

            foreach (var gun in gunlukGruplar)
            {
                var gunGirisMiktar = 0.0;
                var gunGirisMaliyet = 0.0;

                Log(islemLog, $"--- Gün: {gun.Key:yyyy-MM-dd} ({gun.Count()} hareket) ---");

                bool ambarGirisiDahil = AmbarGirisiMaliyeteDahilEdilsin(gun);

                // Only a log entry; the actual skipping of transfer lines is decided per line by
                // AmbarTransferSatiriniAtla.
                if (gun.Any(x => x.TRCODE == 25))
                {
                    Log(islemLog, $"Ambar girişi {gun.Key:yyyy-MM-dd} tarihinde {(ambarGirisiDahil ? "dahil" : "hariç")}; ambar çıkışı her zaman hariç.");
                }

                foreach (var hareket in gun)
                {
                    if (AmbarTransferSatiriniAtla(hareket, ambarGirisiDahil))
                    {
                        Log(islemLog, $"STLINE:{hareket.LOGICALREF} ATLANDI ambar transferi TRCODE:{hareket.TRCODE} IOCODE:{(short)hareket.IOCODE}");
                        continue;
                    }

                    // Quantity is converted for every line not skipped above, including lines that
                    // the final else branch then ignores.
                    double birimMiktar = _firmContext.Services.Birim.BirimMiktariHesapla(hareket, hedefBirimId, carpanlar);

                    if (hareket.IOCODE == IOCODE.Giris || hareket.IOCODE == IOCODE.AmbardanGiris)
                    {
                        double birimFiyat = _firmContext.Services.Birim.BirimFiyatHesapla(hareket, hedefBirimId, carpanlar);
                        double satirMaliyet = birimMiktar * birimFiyat;

                        eldeKalanMiktar += birimMiktar;
                        gunGirisMiktar += birimMiktar;
                        gunGirisMaliyet += satirMaliyet;

                        Log(islemLog,
                            $"STLINE:{hareket.LOGICALREF} GİRİŞ IOCODE:{(short)hareket.IOCODE} TRCODE:{hareket.TRCODE} " +
                            $"AMOUNT:{hareket.AMOUNT} UOMREF:{hareket.UOMREF} UINFO:{hareket.UINFO1}/{hareket.UINFO2} " +
                            $"LINENET:{hareket.LINENET} PRICE:{hareket.PRICE} " +
                            $"→ hedefMiktar:{birimMiktar:F4} birimFiyat:{birimFiyat:F6} satırMaliyet:{satirMaliyet:F4} " +
                            $"stok:{eldeKalanMiktar:F4}");
                    }
                    else if (hareket.IOCODE == IOCODE.Cikis)
                    {
                        // Exits lower stock but not the average; the average changes only through
                        // entries.
                        eldeKalanMiktar -= birimMiktar;
                        Log(islemLog,
                            $"STLINE:{hareket.LOGICALREF} ÇIKIŞ IOCODE:{(short)hareket.IOCODE} TRCODE:{hareket.TRCODE} " +
                            $"AMOUNT:{hareket.AMOUNT} → hedefMiktar:{birimMiktar:F4} stok:{eldeKalanMiktar:F4}");
                    }
                    else
                    {
                        // Lines such as AmbardanCikis with a TRCODE other than 25 land here and
                        // affect neither stock nor average.
                        Log(islemLog, $"STLINE:{hareket.LOGICALREF} ATLANDI IOCODE:{(short)hareket.IOCODE} TRCODE:{hareket.TRCODE}");
                    }
                }

                // The small tolerance absorbs floating-point rounding, so only a real shortfall at
                // day end returns 0.
                if (eldeKalanMiktar < -0.0001)
                {
                    Log(islemLog, $"SONUÇ 0: {gun.Key:yyyy-MM-dd} günü sonunda stok eksiye düştü. eldeKalanToplam={eldeKalanMiktar:F4}");
                    return 0;
                }

                double gunSonuEskiToplamMaliyet = oncekiStok * ortalamaMaliyet + gunGirisMaliyet;
                double gunSonuPayda = oncekiStok + gunGirisMiktar;

                // Updated after the denominator is built, so the next day's average weights the
                // previous average by this day's closing stock.
                oncekiStok = eldeKalanMiktar;

                // With a zero denominator the previous average is carried forward unchanged.
                if (gunSonuPayda > 0)
                {
                    ortalamaMaliyet = gunSonuEskiToplamMaliyet / gunSonuPayda;
                }
                else
                {
                    Log(islemLog,
                        $"UYARI: {gun.Key:yyyy-MM-dd} gün sonu ortalama paydası 0; ortalama güncellenmedi. " +
                        $"gunlukGirisMiktar:{gunGirisMiktar:F4} gunlukGirisMaliyet:{gunGirisMaliyet:F4}");
                }

                Log(islemLog,
                    $"Gün sonu {gun.Key:yyyy-MM-dd}: stok={eldeKalanMiktar:F4} payda={gunSonuPayda:F4} " +
                    $"toplamMaliyet={gunSonuEskiToplamMaliyet:F4} ortalama={ortalamaMaliyet:F6}");
            }

            if (ortalamaMaliyet == 0 && hareketler.Count > 0)
                Log(islemLog, "SONUÇ 0: Hareket var ancak ortalama maliyet 0 kaldı (giriş yok, tüm maliyetler 0 veya payda hiç oluşmadı).");
            else
                Log(islemLog, $"Hesaplama bitti. Son ortalama: {ortalamaMaliyet:F6}");

            return ortalamaMaliyet;
        }

        private static void Log(List<string> islemLog, string mesaj)
        {
            // A null log list simply means no trace is kept.
            islemLog?.Add(mesaj);
        }

        /// <summary>
        /// Both callers pass a non-empty list, so indexing the first id is safe once the
        /// multiple-item case has thrown.
        /// </summary>
        private static int TekMalzemeIdAl(List<LG_FFF_PP_STLINE> hareketler)
        {
            var malzemeIdleri = hareketler.Select(x => x.STOCKREF).Distinct().ToList();

            if (malzemeIdleri.Count > 1)
            {
                throw new InvalidOperationException($"Stok maliyet hesabı tek malzemenin hareketleri içindir. Gelen malzeme Idleri: {string.Join(", ", malzemeIdleri)}");
            }

            return malzemeIdleri[0];
        }

        /// <summary>
        /// Decides per day whether TRCODE 25 warehouse entries count. Any TRCODE 26 line excludes
        /// them. With no TRCODE 12 line they are included. Otherwise they are excluded if any
        /// TRCODE 13 entry comes after the earliest warehouse entry of the day.
        /// </summary>
        private static bool AmbarGirisiMaliyeteDahilEdilsin(IEnumerable<LG_FFF_PP_STLINE> gunlukHareketler)
        {
            var hareketler = gunlukHareketler.ToList();

            // Gün içinde TRCODE 26 varsa ambar girişi maliyete dahil edilmez.
            if (hareketler.Any(x => x.TRCODE == 26))
                return false;

            // TRCODE 12 yoksa ambar girişi dahil edilir.
            if (!hareketler.Any(x => x.TRCODE == 12))
                return true;

            // Aynı gün birden fazla ambarlar arası giriş olabilir. Bu durumda ilk giriş referans alınır.
            int ambarGirisZamani = hareketler
                .Where(x => x.IOCODE == IOCODE.AmbardanGiris)
                .Select(x => x.FTIME)
                .DefaultIfEmpty(int.MaxValue)
                .Min();

            return !hareketler.Any(x =>
                x.IOCODE == IOCODE.Giris &&
                x.TRCODE == 13 &&
                x.FTIME > ambarGirisZamani);
        }

        private static bool AmbarTransferSatiriniAtla(LG_FFF_PP_STLINE hareket, bool ambarGirisiMaliyeteDahil)
        {
            // Only TRCODE 25 transfer lines are ever skipped; every other line is processed.
            if (hareket.TRCODE != 25)
                return false;

            // 25 ile kayıt edilen ambarlar arası transferlerde bir ambardan çıkış ve başka bir ambara giriş satırı olur.
            // Ambar çıkışı her durumda atlanır; ambar girişi seçime bağlıdır.
            return hareket.IOCODE switch
            {
                IOCODE.AmbardanCikis => true,
                IOCODE.AmbardanGiris => !ambarGirisiMaliyeteDahil,
                _ => false,
            };
        }

        /// <summary>
        /// On the same day entries sort before exits, then by time and id, so a day's receipts are
        /// counted before its issues.
        /// </summary>
        private static IEnumerable<LG_FFF_PP_STLINE> HareketleriSirala(IEnumerable<LG_FFF_PP_STLINE> hareketler)
        {
            return hareketler
                .OrderBy(x => x.DATE_.Date)
                .ThenBy(x => CikisHareketiMi(x) ? 1 : 0)
                .ThenBy(x => x.FTIME)
                .ThenBy(x => x.LOGICALREF);
        }

        private static bool CikisHareketiMi(LG_FFF_PP_STLINE hareket)
        {
            return hareket.IOCODE == IOCODE.Cikis || hareket.IOCODE == IOCODE.AmbardanCikis;
        }

        /// <summary>
        /// Returns the FIFO unit cost of satirMiktari. The total exit quantity is first used up
        /// against the oldest entries, and the requested quantity is then priced from the entries
        /// that remain. For example, exits total 7 and entries are 5@10, 6@12 and 4@15; for 6 units
        /// this gives 4×12 + 2×15 = 78, and 78 / 6 = 13.
        /// </summary>
        public double FifoHesapla(List<LG_FFF_PP_STLINE> hareketler, double satirMiktari, int hedefBirimId)
        {
            if (hareketler.Count == 0)
            {
                return 0;
            }

            // Oldest first by date, time and id, so entries are consumed in FIFO order.
            hareketler = hareketler.OrderBy(x => x.DATE_).ThenBy(x => x.FTIME).ThenBy(x => x.LOGICALREF).ToList();

            // Malzemenin birim çarpanlarını tek seferlik getir; BirimMiktariHesapla ve BirimFiyatHesapla
            // bu listeyi paylaşarak kaynak × hedef çarpan çiftini bulur.
            var carpanlar = _firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(TekMalzemeIdAl(hareketler));

            double maliyet = 0;

            //Toplam çıkış miktarını hedef birim cinsinden hesapla
            List<LG_FFF_PP_STLINE> cikisHareketleri = hareketler.Where(x => x.IOCODE == IOCODE.Cikis).ToList();
            // toplamStok holds the exit quantity still left to consume against entries, not the
            // stock on hand.
            double toplamStok = 0;
            foreach (var cikisHareket in cikisHareketleri)
                toplamStok += _firmContext.Services.Birim.BirimMiktariHesapla(cikisHareket, hedefBirimId, carpanlar);

            var kalanMiktar = satirMiktari;
            foreach (var hareket in hareketler)
            {
                if (hareket.IOCODE == IOCODE.Giris)
                {
                    double hareketMiktari = _firmContext.Services.Birim.BirimMiktariHesapla(hareket, hedefBirimId, carpanlar);

                    // An entry fully covered by earlier exits adds no cost and only reduces the
                    // exit quantity left.
                    if (toplamStok >= hareketMiktari)
                    {
                        toplamStok -= hareketMiktari;
                    }
                    else
                    {
                        double yetersizMiktar = hareketMiktari - toplamStok;
                        // The strict comparison sends an exact match to the else branch, which
                        // prices the rest and stops the loop.
                        if (kalanMiktar > yetersizMiktar)
                        {
                            maliyet += yetersizMiktar * _firmContext.Services.Birim.BirimFiyatHesapla(hareket, hedefBirimId, carpanlar);
                            kalanMiktar -= yetersizMiktar;
                            toplamStok = 0;
                        }
                        else
                        {
                            maliyet += kalanMiktar * _firmContext.Services.Birim.BirimFiyatHesapla(hareket, hedefBirimId, carpanlar);
                            kalanMiktar = 0;
                            break;
                        }
                    }
                }
            }

            // If the remaining entries cannot supply the full quantity, the cost is 0 rather than
            // a partial average.
            if (kalanMiktar > 0)
            {
                return 0;
            }

            return maliyet / satirMiktari;
        }
    }
}
