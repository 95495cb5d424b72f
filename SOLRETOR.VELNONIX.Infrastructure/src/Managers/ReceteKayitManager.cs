/*
 * Keeps one recipe DTO's product rows, consumption rows (materials and expenses), route plan and
 * attribute data in step while a user edits it, and checks it before saving. Lookup and edit
 * methods replace or insert rows, change units, stores and cost types, and each leaves totals
 * stale until SatirlariHesapla runs. SatirlariHesapla prices the consumption rows, totals them,
 * and spreads the total over the products by their cost shares. When expense rows exist it runs a
 * markup step and then a second pass. BosSablonYukle or ReceteYukle must run before SarfEkle,
 * because they load the user settings and the set of product ids that already have recipes.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Mappers;
using SOLRETOR.VELNONIX.Infrastructure.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Managers
{
    public class ReceteKayitManager
    {
        /// <summary>
        /// Running euro total built row by row in SarfSatirlariniHesapla. It is reset at the start
        /// of each pass, so a second pass replaces the first pass's total instead of adding to it.
        /// </summary>
        private double _toplamEuroMaliyeti;

        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ReceteDTO _receteDTO;
        /// <summary>
        /// Filled only by BosSablonYukle or ReceteYukle. It supplies the default number of product
        /// rows.
        /// </summary>
        private KullaniciAyarlari _kullaniciAyarlari;

        /// <summary>
        /// ERP ids of every product that appears on any recipe of the firm. Consumption rows whose
        /// material is in this set are marked "YM". It stays null until BosSablonYukle or
        /// ReceteDtoBilgileriniAl loads it.
        /// </summary>
        private HashSet<int> _receteMamulIdleri;
        private readonly int _kullaniciId;
        private readonly short _firmaNo;
        private readonly short _donemNo;

        #region Satır Hesaplamaları
        /// <summary>
        /// Full recalculation. The markup step reads unit costs and line costs from the first pass,
        /// so that pass must come first. The second pass then feeds the new markup costs into the
        /// totals and the product rows. With no expense rows, one pass is enough.
        /// </summary>
        public void SatirlariHesapla()
        {
            SatirlariYenidenHesapla();
            if (_receteDTO.SarflarDTO.Any(x => x.Tur == SarfTuru.Masraf))
            {
                MarkupSatirlariniHesapla();
                SatirlariYenidenHesapla();
            }
        }
        /// <summary>
        /// Each pass runs in a fixed order: row costs, then recipe totals and blended rates, then
        /// the product share of those totals. Each step reads what the one before it wrote.
        /// </summary>
        private void SatirlariYenidenHesapla()
        {
            SarfSatirlariniHesapla();
            ToplamMaliyetVeDovizHesapla();
            MamulSatirlariniHesapla();
        }
        /// <summary>
        /// Only rows with a code are priced. Blank placeholder rows keep whatever cost values they
        /// already hold.
        /// </summary>
        private IEnumerable<ReceteSarfDTO> IslemYapilacakSarflar() => _receteDTO.SarflarDTO.Where(x => !String.IsNullOrWhiteSpace(x.SarfKodu));

        /// <summary>
        /// Looks up each row's exchange rate and the euro rate for the same date, then fills in
        /// whichever side the recipe currency mode leaves open. In local mode, a unit cost of 50 at
        /// rate 25 gives a foreign unit cost of 2. In foreign mode, a foreign unit cost of 2 at
        /// rate 25 gives 50. DovizTuru and ParaBirimiTur are read with .Value, so both must be set
        /// on priced rows.
        /// </summary>
        private void SarfSatirlariniHesapla()
        {
            _toplamEuroMaliyeti = 0d;
            foreach (ReceteSarfDTO sarf in IslemYapilacakSarflar().ToList())
            {
                DateTime tarih = DovizKuruHesaplamaTarihiAl(sarf);
                sarf.DovizKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, tarih, (CURTYPE)sarf.DovizTuru.Value);
                double euroKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, tarih, CURTYPE.EUR);

                switch ((ParaBirimiSatirlar)_receteDTO.ParaBirimiTur.Value)
                {
                    case ParaBirimiSatirlar.YerelParaBirimi:
                        // A zero rate gives a foreign cost of 0, so the division never runs with a
                        // zero divisor.
                        sarf.BirimMaliyetDoviz = sarf.DovizKuru == 0 ? 0 : sarf.BirimMaliyet / sarf.DovizKuru;
                        break;
                    case ParaBirimiSatirlar.DovizliParaBirimi:
                        sarf.BirimMaliyet = sarf.BirimMaliyetDoviz.GetValueOrDefault() * sarf.DovizKuru;
                        break;
                }

                // Line cost is quantity × unit cost × expense multiplier. For example, 4 × 50 × 1
                // gives 200 local and 4 × 2 × 1 gives 8 foreign.
                sarf.Maliyet = sarf.Miktar * sarf.BirimMaliyet * sarf.MasrafCarpani;
                sarf.MaliyetDoviz = sarf.Miktar * sarf.BirimMaliyetDoviz.GetValueOrDefault() * sarf.MasrafCarpani;

                // The euro amount is taken from the local unit cost, the quantity and
                // MasrafCarpani, like Maliyet.
                double satirEuroMaliyeti = euroKuru == 0 ? 0 : sarf.BirimMaliyet / euroKuru;
                _toplamEuroMaliyeti += sarf.Miktar * satirEuroMaliyeti * sarf.MasrafCarpani;
            }
        }
        /// <summary>
        /// The row's own currency date is used only when the system setting asks for the production
        /// date. Every other setting, and a row with no date, uses the current time.
        /// </summary>
        private DateTime DovizKuruHesaplamaTarihiAl(ReceteSarfDTO sarf)
        {
            if (_velnonix.SistemAyarlari.DovizKuruTarihi != DovizKuruTarihi.UretimTarihi) return DateTime.Now;

            return sarf.DovizTarihi ?? DateTime.Now;
        }
        /// <summary>
        /// Material and expense totals add up to the general total. The recipe rates are blended
        /// rates taken from totals, not from any single row. For example, 200 local over 8 foreign
        /// gives a DovizKuru of 25, and 200 local over 5 euro gives a EuroKuru of 40. A zero
        /// denominator gives a rate of 0.
        /// </summary>
        private void ToplamMaliyetVeDovizHesapla()
        {
            // Sums over the whole consumption list, so blank rows also count with whatever Maliyet
            // they hold.
            _receteDTO.MaliyetMalzemeToplam = _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Maliyet);
            _receteDTO.MaliyetMasrafToplam = _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Masraf).Sum(x => x.Maliyet);
            _receteDTO.MaliyetGenelToplam = _receteDTO.MaliyetMalzemeToplam + _receteDTO.MaliyetMasrafToplam;
            _receteDTO.MaliyetToplamDoviz = _receteDTO.SarflarDTO.Sum(x => x.MaliyetDoviz.GetValueOrDefault());
            _receteDTO.MaliyetToplamEUR = _toplamEuroMaliyeti;
            _receteDTO.DovizKuru = _receteDTO.MaliyetToplamDoviz == 0 ? 0 : _receteDTO.MaliyetGenelToplam / _receteDTO.MaliyetToplamDoviz;
            _receteDTO.EuroKuru = _receteDTO.MaliyetToplamEUR == 0 ? 0 : _receteDTO.MaliyetGenelToplam / _receteDTO.MaliyetToplamEUR;
        }

        /// <summary>
        /// Spreads the recipe totals by each product's percentage share. A general total of 1000
        /// and a share of 60 give 600. With Miktar 3, that is a unit cost of 200. A zero quantity
        /// gives a unit cost of 0 instead of a division error.
        /// </summary>
        private void MamulSatirlariniHesapla()
        {
            foreach (ReceteMamulDTO mamul in _receteDTO.MamullerDTO.Where(x => !String.IsNullOrWhiteSpace(x.MamulKodu)))
            {
                double maliyet = _receteDTO.MaliyetGenelToplam * mamul.MaliyetDagitimOrani / 100;
                double maliyetDoviz = _receteDTO.MaliyetToplamDoviz * mamul.MaliyetDagitimOrani / 100;

                mamul.Maliyet = maliyet;
                mamul.MaliyetDoviz = maliyetDoviz;

                mamul.BirimMaliyet = mamul.Miktar == 0 ? 0 : mamul.Maliyet / mamul.Miktar;
                mamul.BirimMaliyetDoviz = mamul.Miktar == 0 ? 0 : mamul.MaliyetDoviz / mamul.Miktar;
            }
        }
        /// <summary>
        /// Turns expense rows that have a markup type into costs derived from the material rows.
        /// Markup rows are never part of their own base, because only expense rows with
        /// MarkupTuru.Yok can be added to it.
        /// </summary>
        private void MarkupSatirlariniHesapla()
        {
            double malzemeBirimMaliyetToplami = _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.BirimMaliyet);
            double malzemeMaliyetToplami = _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Maliyet);

            // When the system setting is on, plain expense rows without a markup join the base
            // along with the materials.
            if (_velnonix.SistemAyarlari.MasraflariMarkubaDahilEt)
            {
                malzemeBirimMaliyetToplami += _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp == MarkupTuru.Yok).Sum(x => x.BirimMaliyet);
                malzemeMaliyetToplami += _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp == MarkupTuru.Yok).Sum(x => x.Maliyet);
            }
            foreach (ReceteSarfDTO markup in _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp != MarkupTuru.Yok))
            {
                switch (markup.MarkUp)
                {
                    // Based on the sum of unit costs. Miktar is left as the user entered it, so
                    // the line cost is quantity times the markup. Example: unit sum 200 and rate
                    // 10 give 20 per unit.
                    case MarkupTuru.BirimMaliyet:
                        markup.BirimMaliyet = malzemeBirimMaliyetToplami * markup.MarkUpOrani.GetValueOrDefault() / 100;
                        break;
                    // Based on the sum of line costs. Miktar is forced to 1 so that the line cost
                    // equals the markup.
                    case MarkupTuru.ToplamMaliyet:
                        // For example, line costs of 1000 and a rate of 5 give a unit cost of 50.
                        // With quantity 1, the next pass makes the line cost 50 × MasrafCarpani.
                        markup.Miktar = 1;
                        markup.BirimMaliyet = malzemeMaliyetToplami * markup.MarkUpOrani.GetValueOrDefault() / 100;
                        break;
                }

                // In foreign-currency line mode the next pass derives BirimMaliyet from the
                // foreign unit cost, so that value follows the markup unit cost.
                if ((ParaBirimiSatirlar)_receteDTO.ParaBirimiTur.Value == ParaBirimiSatirlar.DovizliParaBirimi)
                {
                    // Uses the row rate from the previous pass. A zero rate gives 0.
                    markup.BirimMaliyetDoviz = markup.DovizKuru == 0 ? 0 : markup.BirimMaliyet / markup.DovizKuru;
                }
            }
        }
        #endregion Satır Hesaplamaları

        #region Satır Ekleme Çıkarma Düzenlemeler
        /// <summary>
        /// Fetches costs again for every material row that has a code, using each row's own cost
        /// type. The counter walks the full list, blank and expense rows included, because
        /// SarfSatiriMaliyetiniGuncelle indexes SarflarDTO directly. It recalculates everything
        /// once at the end.
        /// </summary>
        public void MaliyetleriGuncelle()
        {
            int sarfSira = 0;
            foreach (ReceteSarfDTO sarf in _receteDTO.SarflarDTO)
            {
                if (sarf.Tur == SarfTuru.Malzeme && !String.IsNullOrWhiteSpace(sarf.SarfKodu))
                {
                    SarfSatiriMaliyetiniGuncelle(sarfSira, sarf.MaliyetTuru);
                }
                sarfSira++;
            }

            SatirlariHesapla();
        }
        /// <summary>
        /// Applies one cost type to every material row that has a code. SatirBazliMaliyetTuru means
        /// each row keeps its own type. HammaddeMaliyetTuruAl returns it when rows differ. Passing
        /// it changes nothing and skips the recalculation.
        /// </summary>
        public void MaliyetleriGuncelle(SarfMaliyetTuru maliyetTuru)
        {
            if (maliyetTuru == SarfMaliyetTuru.SatirBazliMaliyetTuru) return;
            int sarfSira = 0;
            foreach (ReceteSarfDTO sarf in _receteDTO.SarflarDTO)
            {
                if (sarf.Tur == SarfTuru.Malzeme && !String.IsNullOrWhiteSpace(sarf.SarfKodu))
                {
                    SarfSatiriMaliyetiniGuncelle(sarfSira, maliyetTuru);
                }
                sarfSira++;
            }

            SatirlariHesapla();
        }
        /// <summary>
        /// Same single-row update as SarfSatiriMaliyetiniGuncelle, followed by a full
        /// recalculation.
        /// </summary>
        public void SarfSatiriMaliyetiniGuncelleVeHesapla(int index, SarfMaliyetTuru maliyetTuru)
        {
            SarfSatiriMaliyetiniGuncelle(index, maliyetTuru);
            SatirlariHesapla();
        }
        /// <summary>
        /// Satırı hesaplamadan günceller, sonra SatirlariHesapla'nın manuel çağırılması gerekir
        /// </summary>
        public void SarfSatiriMaliyetiniGuncelle(int index, SarfMaliyetTuru maliyetTuru)
        {
            ReceteSarfDTO sarf = _receteDTO.SarflarDTO[index];
            // Manual costing only records the type. The row keeps its current unit cost and no
            // cost lookup runs.
            if (maliyetTuru == SarfMaliyetTuru.ManuelMaliyetlendirme) //Tanımlı maliyet en üstteki toplu almadan geliyor,
            {
                SarfSatiriMaliyetTuruDegistir(index, maliyetTuru);
                return;
            }

            // The type is stored first because MaliyetSonucAl chooses its source from
            // sarf.MaliyetTuru.
            sarf.MaliyetTuru = maliyetTuru;
            MaliyetSonuc sonuc = MaliyetSonucAl(sarf);
            SarfSatiriMaliyetDegerleriniAktar(sarf, sonuc);
        }
        public void SarfSatiriMaliyetTuruDegistir(int index, SarfMaliyetTuru maliyetTuru)
        {
            _receteDTO.SarflarDTO[index].MaliyetTuru = maliyetTuru;
        }
        /// <summary>
        /// Variant that takes a cost result the caller already has, so no lookup runs here. Like
        /// the other single-row update, it does not recalculate totals.
        /// </summary>
        public void SarfSatiriMaliyetiGuncelle(int index, MaliyetSonuc sonuc, SarfMaliyetTuru maliyetTuru)
        {
            if (maliyetTuru == SarfMaliyetTuru.ManuelMaliyetlendirme) //Tanımlı maliyet en üstteki toplu almadan geliyor,
            {
                SarfSatiriMaliyetTuruDegistir(index, maliyetTuru);
                return;
            }

            ReceteSarfDTO sarf = _receteDTO.SarflarDTO[index];
            sarf.MaliyetTuru = maliyetTuru;

            SarfSatiriMaliyetDegerleriniAktar(sarf, sonuc);
        }

        /// <summary>
        /// Builds the lookup data from the row and sends it to the service that matches the cost
        /// type. A type with no case, such as manual costing, returns an empty MaliyetSonuc.
        /// ERPMaliyeti uses the same average-cost call as OrtalamaMaliyeti.
        /// </summary>
        private MaliyetSonuc MaliyetSonucAl(ReceteSarfDTO sarf)
        {
            MaliyetSonuc sonuc = new MaliyetSonuc();
            // Material rows price against the first store in their comma-separated Ambar list, so
            // "3,5" gives store 3. short.Parse throws when that part is not a number. Expense rows
            // use store 0.
            short ambarNo = sarf.Tur == SarfTuru.Malzeme ? short.Parse(sarf.Ambar.Split(',')[0]) : (short)0;
            MaliyetAlmaBilgileri bilgi = new MaliyetAlmaBilgileri()
            {
                MaliyetTuru = sarf.MaliyetTuru,
                FirmaNo = _firmaNo,
                DonemNo = _donemNo,
                AmbarNo = ambarNo,
                MalzemeId = sarf.SarfERPId,
                BirimId = sarf.BirimId,
                Miktar = sarf.Miktar,
                AltReceteId = sarf.AltReceteId,
                Tarih = DateTime.Now
            };
            switch (sarf.MaliyetTuru)
            {
                case SarfMaliyetTuru.TanimliSatinalmaFiyati:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SatinalmaFiyatKartiMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.TanimliSatisFiyati:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SatisFiyatKartiMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.OrtalamaMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.OrtalamaMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatinAlmaMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.SonSatisMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatisMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyetiNet:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatinAlmaNetMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.SonSatisMaliyetiNet:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatisNetMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.SonUretimdenGirisMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonUretimdenGirisMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.ReceteBirimMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.ReceteMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.FifoMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.StokFifoMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.SonGirisMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonGirisMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.ERPMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.OrtalamaMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.StoktaKalanlarinOrtalamasi:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.StoktaKalanlarinOrtalamasiMaliyeti(bilgi);
                    break;
                case SarfMaliyetTuru.MasrafTanimliFiyat:
                    // Expense rows take their defined price from the expense service, which needs
                    // only the firm and the expense id.
                    sonuc = _velnonix.ServiceContext.MasrafService.TanimliMaliyetiAl(_firmaNo, sarf.SarfERPId);
                    break;
            }

            return sonuc;
        }
        /// <summary>
        /// Currency conversion is left to SarfBirimMaliyetDonusumu, which gets the rate lookup as a
        /// delegate and today's date. All seven cost and currency fields are overwritten, so the
        /// row's currency type and currency date can change here too.
        /// </summary>
        private void SarfSatiriMaliyetDegerleriniAktar(ReceteSarfDTO sarf, MaliyetSonuc sonuc)
        {
            short paraBirimi = _receteDTO.ParaBirimiTur.GetValueOrDefault();
            DateTime tarih = DateTime.Now;

            SarfMaliyetSatirDegerleri degerler = SarfBirimMaliyetDonusumu.SatirDegerleriniHesapla(
                sonuc,
                sarf.MaliyetTuru,
                _velnonix.SistemAyarlari,
                _firmaNo,
                paraBirimi,
                sarf.DovizTuru,
                tarih,
                _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl,
                sarf.Miktar,
                sarf.MasrafCarpani);

            sarf.BirimMaliyet = degerler.BirimMaliyet;
            sarf.BirimMaliyetDoviz = degerler.BirimMaliyetDoviz;
            sarf.Maliyet = degerler.Maliyet;
            sarf.MaliyetDoviz = degerler.MaliyetDoviz;
            sarf.DovizKuru = degerler.DovizKuru;
            sarf.DovizTuru = degerler.DovizTuru;
            sarf.DovizTarihi = degerler.DovizTarihi;
        }

        /// <summary>
        /// Waste rate as a percentage of quantity. For example, quantity 50 and waste 5 give 10. A
        /// zero quantity sets both the rate and the waste amount to 0.
        /// </summary>
        public void SarfFireOraniHesapla(int index)
        {
            ReceteSarfDTO sarf = _receteDTO.SarflarDTO[index];
            sarf.FireOrani = sarf.Miktar == 0 ? 0 : sarf.FireMiktari / sarf.Miktar * 100;

            if (sarf.Miktar == 0) sarf.FireMiktari = 0;
        }
        /// <summary>
        /// Inverse of SarfFireOraniHesapla. For example, quantity 50 and rate 10 give 50 × 0.10 =
        /// 5.
        /// </summary>
        public void SarfFireMiktariHesapla(int index)
        {
            ReceteSarfDTO sarf = _receteDTO.SarflarDTO[index];
            sarf.FireMiktari = sarf.Miktar == 0 ? 0 : sarf.Miktar * (sarf.FireOrani / 100);
        }
        #endregion Satır Ekleme Çıkarma Düzenlemeler

        #region Mamul Oran - Miktar
        /// <summary>
        /// Product quantity as a percentage of the total quantity of material rows in the same unit
        /// id. For example, 150 against materials summing to 200 gives 75. Rows in other units are
        /// left out. A zero sum gives 0.
        /// </summary>
        public void MamulMiktarOraniHesapla(int index)
        {
            ReceteMamulDTO mamul = _receteDTO.MamullerDTO[index];
            double malzemeMiktariToplami = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Malzeme && x.BirimId == mamul.BirimId)
                .Sum(x => x.Miktar);

            mamul.MiktarOran = malzemeMiktariToplami == 0 ? 0 : mamul.Miktar / malzemeMiktariToplami * 100;
        }
        /// <summary>
        /// Inverse of MamulMiktarOraniHesapla. A null or zero rate returns at once, so the quantity
        /// the user typed stays as it is. For example, a rate of 75 on a material sum of 200 gives
        /// 150.
        /// </summary>
        public void MamulMiktariOrandanHesapla(int index)
        {
            ReceteMamulDTO mamul = _receteDTO.MamullerDTO[index];
            if (mamul.MiktarOran.GetValueOrDefault() == 0) return;

            double malzemeMiktariToplami = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Malzeme && x.BirimId == mamul.BirimId)
                .Sum(x => x.Miktar);

            mamul.Miktar = malzemeMiktariToplami == 0 ? 0 : malzemeMiktariToplami * mamul.MiktarOran.GetValueOrDefault() / 100;
        }
        /// <summary>
        /// Setting the quantity always refreshes the area and volume quantities as well, so they
        /// never fall behind.
        /// </summary>
        public void MamulMiktariDegistir(int index, double miktar)
        {
            ReceteMamulDTO mamul = _receteDTO.MamullerDTO[index];
            mamul.Miktar = miktar;
            MamulEnBoyYukseklikM2M3Ayarla(mamul);
        }
        /// <summary>
        /// For example, En 2, Boy 3 and Miktar 4 give an area of 24. With Yukseklik 0.5, the volume
        /// is 12.
        /// </summary>
        public void MamulEnBoyYukseklikM2M3Ayarla(ReceteMamulDTO mamul)
        {
            mamul.MiktarM2 = mamul.En * mamul.Boy * mamul.Miktar;
            mamul.MiktarM3 = mamul.En * mamul.Boy * mamul.Yukseklik * mamul.Miktar;
        }
        #endregion Mamul Oran - Miktar

        /// <summary>
        /// Only stores the dependencies. User settings and the set of product ids with recipes are
        /// loaded later, by BosSablonYukle or ReceteYukle.
        /// </summary>
        public ReceteKayitManager(VELNONIXUnitOfWork velnonix, ReceteDTO receteDTO, int kullaniciId, short firmaNo, short donemNo)
        {
            _velnonix = velnonix;
            _receteDTO = receteDTO;
            _kullaniciId = kullaniciId;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
        }

        #region LOOKUP EDIT
        /// <summary>
        /// Replaces the product row at index. The duplicate check covers every other product row
        /// and all material consumption rows, and leaves out the row being replaced. It throws
        /// before any change is made.
        /// </summary>
        public void MamulEkle(int index, Malzeme seciliMalzeme, string ambar)
        {
            if (AyniKodluMalzemeKontrolü(seciliMalzeme.Id, EkliMalzemeIdleriniAl(index)))
            {
                throw new VELNONIXException("Seçilen Mamul Reçete Satırlarına Önceden Eklenmiştir. İptal Ediliyor.");
            }

            ReceteMamulDTO eskiMamul = _receteDTO.MamullerDTO[index];
            var malzemeBirimCarpani = _velnonix.ErpContext.GetFirmContext(_firmaNo).Services.Malzeme.MalzemeBirimCarpaniBul(seciliMalzeme.Id, seciliMalzeme.AnaBirimId);
            ReceteMamulDTO mamul = new ReceteMamulDTO
            {
                Tur = eskiMamul.Tur,
                MamulERPId = seciliMalzeme.Id,
                MamulKodu = seciliMalzeme.Kod,
                MamulAciklamasi = seciliMalzeme.Aciklama,
                MamulAciklamasi2 = seciliMalzeme.Aciklama2,
                MamulAciklamasi3 = seciliMalzeme.Aciklama3,
                BirimSetiId = seciliMalzeme.BirimSetiId,
                BirimId = seciliMalzeme.AnaBirimId,
                Birim = seciliMalzeme.AnaBirim,
                Miktar = MalzemeEklerkenMiktarAl(eskiMamul.Miktar, eskiMamul.MamulKodu),
                MalzemeIzlemeTuru = (MalzemeIzlemeTuru)seciliMalzeme.Izleme,
                MalzemeTuru = (MalzemeTuru)seciliMalzeme.Tur,
                VaryantKodu = string.Empty,
                VaryantAdi = string.Empty,
                RotaTamamlamaZorunluluk = _velnonix.SistemAyarlari.UretimSevkteRotaTamamlamaZorunlulugu,
                Ambar = ambar,
                MiktarOran = 0,
                PaketMiktari = 0,
                IslemSira = index + 1,
                Carpan1 = malzemeBirimCarpani.Carpan1,
                Carpan2 = malzemeBirimCarpani.Carpan2,
                MaliyetDagitimOrani = index == 0 ? 100 : 0
            };

            _receteDTO.MamullerDTO[index] = mamul;
        }
        /// <summary>
        /// Puts the first selected material into the row at index and inserts the others right
        /// after it. Materials already on the recipe, or earlier in the same selection, are skipped
        /// and collected. When any were skipped, the exception comes only after the other rows have
        /// been added, so it works as a warning and not as a rollback.
        /// </summary>
        public void SarfEkle(int index, List<Malzeme> seciliMalzemeler, string ambar)
        {
            // Leaves out the consumption row being replaced but no product row, so a material that
            // is also a product counts as a duplicate.
            HashSet<int> malzemeIdleri = EkliMalzemeIdleriniAl(-1, index);
            List<string> ayniKodKullanimi = new List<string>();

            for (int i = 0; i < seciliMalzemeler.Count; i++)
            {
                if (AyniKodluMalzemeKontrolü(seciliMalzemeler[i].Id, malzemeIdleri))
                {
                    ayniKodKullanimi.Add(seciliMalzemeler[i].Kod);
                    continue;
                }
                // Adding each accepted id at once makes the same material appear only once within
                // one selection.
                malzemeIdleri.Add(seciliMalzemeler[i].Id);

                ReceteSarfDTO eskiSarf = _receteDTO.SarflarDTO[index];

                var malzemeBirimCarpani = _velnonix.ErpContext.GetFirmContext(_firmaNo).Services.Malzeme.MalzemeBirimCarpaniBul(seciliMalzemeler[i].Id, seciliMalzemeler[i].AnaBirimId);

                ReceteSarfDTO sarf = new ReceteSarfDTO
                {
                    Tur = eskiSarf.Tur,
                    SiraNo = (short)(index + i + 1),
                    SarfERPId = seciliMalzemeler[i].Id,
                    SarfKodu = seciliMalzemeler[i].Kod,
                    SarfAciklamasi = seciliMalzemeler[i].Aciklama,
                    SarfAciklamasi2 = seciliMalzemeler[i].Aciklama2,
                    SarfAciklamasi3 = seciliMalzemeler[i].Aciklama3,
                    BirimSetiId = seciliMalzemeler[i].BirimSetiId,
                    Miktar = i == 0 ? MalzemeEklerkenMiktarAl(eskiSarf.Miktar, eskiSarf.SarfKodu) : 1,
                    MalzemeIzlemeTuru = (MalzemeIzlemeTuru)seciliMalzemeler[i].Izleme,
                    MalzemeTuru = (MalzemeTuru)seciliMalzemeler[i].Tur,
                    VaryantKodu = string.Empty,
                    VaryantAdi = string.Empty,
                    Ambar = ambar,
                    BirimMaliyetDoviz = 0,
                    MaliyetDoviz = 0,
                    MaliyetTuru = _velnonix.SistemAyarlari.SarfMaliyetTuru,
                    MarkUp = MarkupTuru.Yok,
                    MarkUpOrani = 0,
                    DovizTuru = (short)_velnonix.SistemAyarlari.UretimDovizTuru,
                    PaketMiktari = 0,
                    Birim = seciliMalzemeler[i].AnaBirim,
                    BirimId = seciliMalzemeler[i].AnaBirimId,
                    Carpan1 = malzemeBirimCarpani.Carpan1,
                    Carpan2 = malzemeBirimCarpani.Carpan2,
                    MasrafCarpani = 1,
                    SevkiyatBilesenKontrol = _velnonix.SistemAyarlari.UretimDepoKontrolu != UretimDepoKontrolu.Yapilmayacak,
                    ReceteVarMi = _receteMamulIdleri.Contains(seciliMalzemeler[i].Id) ? "YM" : String.Empty
                };

                if (i == 0)
                {
                    _receteDTO.SarflarDTO[index] = sarf;
                }
                else
                {
                    // Each skipped duplicate shifts later rows back by one, so the inserted rows
                    // stay contiguous. For example, with the second item skipped, the third item
                    // (i = 2) goes to index + 2 - 1 = index + 1.
                    _receteDTO.SarflarDTO.Insert(index + i - ayniKodKullanimi.Count, sarf);
                }
            }

            if (ayniKodKullanimi.Count > 0)
            {
                throw new VELNONIXException($"Seçilen Sarflardan Reçete Satırlarına Önceden Eklenenler Bulunmaktadır, Bu Sarflar Yeniden Eklenmeyecektir.{Environment.NewLine}{string.Join(Environment.NewLine, ayniKodKullanimi)}");
            }
        }
        /// <summary>
        /// Replaces the row at index with an expense line: quantity 1, no store, and cost type
        /// MasrafTanimliFiyat. Markup type, markup rate and fixed amount come from the expense
        /// definition. No duplicate check runs for expenses.
        /// </summary>
        public void MasrafEkle(int index, Masraf seciliMasraf)
        {
            ReceteSarfDTO eskiSarf = _receteDTO.SarflarDTO[index];
            ReceteSarfDTO sarf = new ReceteSarfDTO
            {
                Tur = eskiSarf.Tur,
                SarfERPId = seciliMasraf.Id,
                SarfKodu = seciliMasraf.Kod,
                SarfAciklamasi = seciliMasraf.Aciklama,
                SarfAciklamasi2 = String.Empty,
                SarfAciklamasi3 = String.Empty,
                BirimSetiId = 0,
                Miktar = 1,
                MalzemeIzlemeTuru = MalzemeIzlemeTuru.IzlemeYapilmayacak,
                MalzemeTuru = 0,
                VaryantKodu = string.Empty,
                VaryantAdi = string.Empty,
                Ambar = String.Empty,
                MaliyetTuru = SarfMaliyetTuru.MasrafTanimliFiyat,
                MarkUp = seciliMasraf.MarkupTuru,
                MarkUpOrani = seciliMasraf.MarkupOrani,
                PaketMiktari = 0,
                Birim = seciliMasraf.Birim,
                Carpan1 = 1,
                Carpan2 = 1,
                MasrafSabitMaliyet = seciliMasraf.SabitTutar,
                MasrafCarpani = 1
            };
            _receteDTO.SarflarDTO[index] = sarf;
        }
        /// <summary>
        /// Looks up an active material by the exact code typed into a product row, takes the first
        /// match, and then follows the same path as a lookup selection, duplicate check included.
        /// </summary>
        public void ManuelMamulTanimla(int mamulIndex, string malzemeKodu, string ambar)
        {
            Malzeme malzeme = _velnonix.ErpContext.GetFirmContext(_firmaNo).ITEMS.ViewBul(_donemNo, new MalzemeViewSayfaFiltre() { Aktif = true, Kod = malzemeKodu }).Liste.FirstOrDefault();
            if (malzeme == null)
            {
                throw new VELNONIXException("Bu koda sahip bir malzeme bulunamadı");
            }

            MamulEkle(mamulIndex, malzeme, ambar);
        }
        /// <summary>
        /// Typed-code version of SarfEkle for a single material. Duplicates raise the same warning
        /// exception.
        /// </summary>
        public void ManuelSarfTanimla(int sarfIndex, string malzemeKodu, string ambar)
        {
            Malzeme malzeme = _velnonix.ErpContext.GetFirmContext(_firmaNo).ITEMS.ViewBul(_donemNo, new MalzemeViewSayfaFiltre() { Aktif = true, Kod = malzemeKodu }).Liste.FirstOrDefault();
            if (malzeme == null)
            {
                throw new VELNONIXException("Bu koda sahip bir malzeme bulunamadı");
            }

            SarfEkle(sarfIndex, new List<Malzeme>() { malzeme }, ambar);
        }
        /// <summary>
        /// Typed-code version of MasrafEkle. Throws when no expense has that code.
        /// </summary>
        public void ManuelMasrafTanimla(int sarfIndex, string masrafKodu)
        {
            Masraf masraf = _velnonix.MasrafDb.Bul(_firmaNo, new MasrafFiltre() { Kod = masrafKodu }).FirstOrDefault();
            if (masraf == null)
            {
                throw new VELNONIXException("Bu koda sahip bir masraf bulunamadı");
            }

            MasrafEkle(sarfIndex, masraf);
        }

        /// <summary>
        /// Changes a product row to another unit of its unit set. A missing unit line throws. A
        /// missing conversion factor falls back to 1 and 1, and the message comes back to the
        /// caller instead of being thrown. An empty string means no problem. Costs are not changed
        /// here.
        /// </summary>
        public string MamulBirimSetiGuncelle(int index, string birim)
        {
            var firmContext = _velnonix.ErpContext.GetFirmContext(_firmaNo);
            ReceteMamulDTO mamul = _receteDTO.MamullerDTO[index];
            var birimSetiLine = firmContext.UNITSETL.Bul(new BirimFiltre() { BirimSetiId = mamul.BirimSetiId, Kod = birim }).FirstOrDefault();
            if (birimSetiLine == null)
            {
                throw new VELNONIXException($"Malzemeye seçilen birim tanımı bulunamadı, İşlem iptal ediliyor. Malzeme Id : {mamul.MamulERPId}, " +
                    $"Birim Seti Id : {mamul.BirimSetiId}, Birim : {birim}");
            }

            var malzemeBirimCarpani = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(mamul.MamulERPId, birimSetiLine.LOGICALREF);
            string hatalar = "";
            if (malzemeBirimCarpani == null)
            {
                malzemeBirimCarpani = new MalzemeBirimCarpani { Carpan1 = 1, Carpan2 = 1 };
                hatalar = $"Malzemede bulunan önceki birimin çarpanı bulunamadı. Malzeme Id: {mamul.MamulERPId}, Birim Id: {birimSetiLine.LOGICALREF}";
            }

            mamul.Birim = birim;
            mamul.BirimId = birimSetiLine.LOGICALREF;
            mamul.Carpan1 = malzemeBirimCarpani.Carpan1;
            mamul.Carpan2 = malzemeBirimCarpani.Carpan2;

            return hatalar;
        }
        /// <summary>
        /// Changes a consumption row's unit and converts its unit costs from the old unit to the
        /// new one. Both units must exist in the row's unit set. Missing conversion factors fall
        /// back to 1 and 1, and each one adds a line to the returned text.
        /// </summary>
        public string SarfBirimSetiGuncelle(int index, string oncekiBirim, string yeniBirim)
        {
            var firmContext = _velnonix.ErpContext.GetFirmContext(_firmaNo);
            ReceteSarfDTO sarf = _receteDTO.SarflarDTO[index];

            List<LG_FFF_UNITSETL> birimSetiLines = firmContext.UNITSETL.BirimSetiReferansiIleBul(sarf.BirimSetiId);

            LG_FFF_UNITSETL oncekiBirimSetiLine = birimSetiLines.Find(x => x.CODE == oncekiBirim);
            if (oncekiBirimSetiLine == null)
            {
                throw new VELNONIXException($"Malzemede önceden seçili olan birim tanımı bulunamadı, İşlem iptal ediliyor. Malzeme Id : {sarf.SarfERPId}, " +
                    $"Birim Seti Id : {sarf.BirimSetiId}, Birim : {oncekiBirim}");
            }
            LG_FFF_UNITSETL yeniBirimSetiLine = birimSetiLines.Find(x => x.CODE == yeniBirim);
            if (yeniBirimSetiLine == null)
            {
                throw new VELNONIXException($"Malzemeye seçilen birim tanımı bulunamadı, İşlem iptal ediliyor. Malzeme Id : {sarf.SarfERPId}, " +
                    $"Birim Seti Id : {sarf.BirimSetiId}, Birim : {yeniBirim}");
            }

            var malzemeServis = firmContext.Services.Malzeme;
            MalzemeBirimCarpani oncekiBirimCarpani = malzemeServis.MalzemeBirimCarpaniBul(sarf.SarfERPId, oncekiBirimSetiLine.LOGICALREF);
            MalzemeBirimCarpani malzemeBirimCarpani = malzemeServis.MalzemeBirimCarpaniBul(sarf.SarfERPId, yeniBirimSetiLine.LOGICALREF);

            List<string> loglar = new List<string>();
            if (oncekiBirimCarpani == null)
            {
                oncekiBirimCarpani = new MalzemeBirimCarpani { Carpan1 = 1, Carpan2 = 1 };
                loglar.Add($"Malzemede bulunan önceki birimin çarpanı bulunamadı. Malzeme Id: {sarf.SarfERPId}, Birim Id: {oncekiBirimSetiLine.LOGICALREF}");
            }
            if (malzemeBirimCarpani == null)
            {
                malzemeBirimCarpani = new MalzemeBirimCarpani { Carpan1 = 1, Carpan2 = 1 };
                loglar.Add($"Malzemeye seçilen yeni birimin çarpanı bulunamadı. Malzeme Id: {sarf.SarfERPId}, Birim Id: {yeniBirimSetiLine.LOGICALREF}");
            }

            sarf.Birim = yeniBirim;
            sarf.BirimId = yeniBirimSetiLine.LOGICALREF;
            sarf.Carpan1 = malzemeBirimCarpani.Carpan1;
            sarf.Carpan2 = malzemeBirimCarpani.Carpan2;

            var birimService = firmContext.Services.Birim;

            // Both unit costs go through the unit service from the old unit reference to the new
            // one. Quantity is not changed.
            sarf.BirimMaliyet = birimService.BirimFiyatHesapla(sarf.SarfERPId, sarf.BirimMaliyet, oncekiBirimSetiLine.LOGICALREF, yeniBirimSetiLine.LOGICALREF);
            sarf.BirimMaliyetDoviz = birimService.BirimFiyatHesapla(sarf.SarfERPId, sarf.BirimMaliyetDoviz.GetValueOrDefault(), oncekiBirimSetiLine.LOGICALREF, yeniBirimSetiLine.LOGICALREF);
            // Line costs here are unit cost × quantity without MasrafCarpani. The next
            // SatirlariHesapla run applies the multiplier again.
            sarf.Maliyet = sarf.BirimMaliyet * sarf.Miktar;
            sarf.MaliyetDoviz = sarf.BirimMaliyetDoviz * sarf.Miktar;

            return String.Join(Environment.NewLine, loglar);
        }
        #endregion LOOKUP EDIT

        #region Şablon

        /// <summary>
        /// Starts a new recipe. It builds the number of product rows set by the user, then the
        /// number of extra-product rows set by the system. The first row gets the full cost share.
        /// One blank material row follows, with an empty route list filled from the route view
        /// lookup.
        /// </summary>
        public void BosSablonYukle()
        {
            _kullaniciAyarlari = _velnonix.ServiceContext.AyarService.KullaniciAyarlariniAl(_kullaniciId);

            _receteDTO.MamullerDTO = new List<ReceteMamulDTO>();

            for (int i = 1; i <= _kullaniciAyarlari.VarsayilanMamulSatirAdedi; i++)
            {
                _receteDTO.MamullerDTO.Add(new ReceteMamulDTO());
            }

            for (int i = 1; i <= _velnonix.SistemAyarlari.EkMamulSatirAdedi; i++)
            {
                _receteDTO.MamullerDTO.Add(new ReceteMamulDTO() { Tur = MamulTuru.EkMamul });
            }

            _receteDTO.MamullerDTO.First().MaliyetDagitimOrani = 100;

            _receteDTO.SarflarDTO = new List<ReceteSarfDTO>
            {
                new ReceteSarfDTO() { Tur = SarfTuru.Malzeme }
            };

            _receteDTO.RotaPlanlari = new List<ReceteRotaPlani>();

            // Loaded here so that SarfEkle can mark materials that have their own recipe.
            ReceteMamulIdleriniYukle();

            var rotaList = _velnonix.RotaPlaniDb.RotaPlaniSecViewBul(1);
            List<ReceteRotaPlani> rotaPlani = RotaPlaniMapper.RotaPlaniViewListToReceteRotaPlaniList(rotaList);
            ReceteRotaPlaniYukle(rotaPlani);
        }
        /// <summary>
        /// Prepares a saved recipe for editing. It adds blank rows only up to the configured
        /// counts. For example, a setting of 3 with 1 existing product adds 2, and a negative
        /// difference adds none. It then loads attributes, route machines and display codes.
        /// </summary>
        public void ReceteYukle()
        {
            _kullaniciAyarlari = _velnonix.ServiceContext.AyarService.KullaniciAyarlariniAl(_kullaniciId);

            int mamulSayi = _receteDTO.MamullerDTO.Count(x => x.Tur == MamulTuru.Mamul);
            int ekMamulSayi = _receteDTO.MamullerDTO.Count(x => x.Tur == MamulTuru.EkMamul);

            for (int i = 1; i <= _kullaniciAyarlari.VarsayilanMamulSatirAdedi - mamulSayi; i++)
            {
                _receteDTO.MamullerDTO.Add(new ReceteMamulDTO());
            }

            for (int i = 1; i <= _velnonix.SistemAyarlari.EkMamulSatirAdedi - ekMamulSayi; i++)
            {
                _receteDTO.MamullerDTO.Add(new ReceteMamulDTO() { Tur = MamulTuru.EkMamul });
            }
            ReceteOzellikSetiYukle();
            ReceteRotaMakineBilgileriniYukle();

            ReceteDtoBilgileriniAl();
        }
        private void ReceteMamulIdleriniYukle()
        {
            // An empty filter returns product rows of every recipe in the firm. Only their ERP ids
            // are kept.
            _receteMamulIdleri = new HashSet<int>(_velnonix.ReceteMamulDb.Bul(_firmaNo, new ReceteMamulFiltre()).Select(x => x.MamulERPId));
        }
        /// <summary>
        /// Stores the row's operation ids as a comma-joined string, so ids 4 and 7 give "4,7". A
        /// row with no matching definitions keeps its current value.
        /// </summary>
        private void ReceteSarfOperasyonTanimlariniAl(List<SarfOperasyonTanim> sarfOperasyonTanimlari, ReceteSarfDTO sarf)
        {
            List<SarfOperasyonTanim> sarfOpTanimlari = sarfOperasyonTanimlari.Where(x => x.SarfErpId == sarf.SarfERPId).ToList();
            if (sarfOpTanimlari.Count == 0) return;

            sarf.SarfOperasyonTanimlari = string.Join(",", sarfOpTanimlari.Select(x => x.OperasyonId));
        }
        /// <summary>
        /// Fills display-only fields that are not stored with the recipe: cost-center codes,
        /// movement special codes, operation lists, unit costs, and the "MB" and "YM" markers. An
        /// id of 0 means nothing is assigned, and ids not found in the lookups leave the code
        /// unset.
        /// </summary>
        private void ReceteDtoBilgileriniAl()
        {
            Dictionary<int, LG_FFF_EMCENTER> masrafMerkezleri = new Dictionary<int, LG_FFF_EMCENTER>();
            var masrafMerkezleriList = _velnonix.ErpContext.GetFirmContext(_firmaNo).EMCENTER.Bul(new MasrafMerkeziFiltre());
            if (masrafMerkezleriList.Count > 0)
            {
                // Keyed by LOGICALREF, so each id is found in one lookup.
                masrafMerkezleri = masrafMerkezleriList.ToDictionary(x => x.LOGICALREF);
            }
            if (_receteDTO.MamulMasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(_receteDTO.MamulMasrafMerkeziId, out LG_FFF_EMCENTER masrafMerkez))
            {
                _receteDTO.MamulMasrafMerkeziKod = masrafMerkez.CODE;
            }
            if (_receteDTO.SarfMasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(_receteDTO.SarfMasrafMerkeziId, out masrafMerkez))
            {
                _receteDTO.SarfMasrafMerkeziKod = masrafMerkez.CODE;
            }
            if (_receteDTO.MuhasebeMasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(_receteDTO.MuhasebeMasrafMerkeziId, out masrafMerkez))
            {
                _receteDTO.MuhasebeMasrafMerkeziKod = masrafMerkez.CODE;
            }

            // Only product rows that are already saved (Id > 0) are checked for components.
            // Products that have component records are marked "MB".
            var mamulBilesenleri = _velnonix.ReceteMamulBilesenDb.Bul(new ReceteMamulBilesenFiltre()
            {
                ReceteMamulIdleri = _receteDTO.MamullerDTO
                .Where(x => x.Id > 0)
                .Select(x => x.Id).ToList()
            });
            var mamulBilesenleriReceteMamulIdleri = new HashSet<int>(mamulBilesenleri
                .Select(x => x.ReceteMamulId));

            List<SarfOperasyonTanim> sarfOperasyonTanimlari = _velnonix.SarfOperasyonTanimDb.Bul(SarfOperasyonTanimTur.Recete, new SarfOperasyonTanimFiltre() { KayitId = _receteDTO.Id });

            var hareketOzelKoduListe = _velnonix.HareketOzelKoduDb.Listele().ToDictionary(x => x.Id);

            foreach (ReceteMamulDTO mamul in _receteDTO.MamullerDTO)
            {
                if (!String.IsNullOrWhiteSpace(mamul.MamulKodu))
                {
                    if (mamul.MasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(mamul.MasrafMerkeziId, out LG_FFF_EMCENTER masrafMerkezMamul)) //Eski Kayıtlarda Yok
                    {
                        mamul.MasrafMerkeziKod = masrafMerkezMamul.CODE;
                    }

                    // Unit costs are not kept with the recipe, so they are rebuilt from the stored
                    // line totals. A zero quantity gives 0.
                    mamul.BirimMaliyet = mamul.Miktar == 0 ? 0 : mamul.Maliyet / mamul.Miktar;
                    mamul.BirimMaliyetDoviz = mamul.Miktar == 0 ? 0 : mamul.MaliyetDoviz / mamul.Miktar;
                    if (mamulBilesenleriReceteMamulIdleri.Contains(mamul.Id)) mamul.MamulBilesenVarMi = "MB";
                }
            }
            // Reloaded before the consumption loop so the "YM" marks reflect recipes as they are
            // now.
            ReceteMamulIdleriniYukle();
            foreach (ReceteSarfDTO sarf in _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                if (sarf.HareketOzelKodId != null && sarf.HareketOzelKodId != 0 && hareketOzelKoduListe.TryGetValue(sarf.HareketOzelKodId.Value, out HareketOzelKodu hareketOzelKodu))
                {
                    sarf.HareketOzelKodu = hareketOzelKodu.Kod;
                }
                if (sarf.MasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(sarf.MasrafMerkeziId, out LG_FFF_EMCENTER masrafMerkezSarf)) //Eski Kayıtlarda Yok
                {
                    sarf.MasrafMerkeziKod = masrafMerkezSarf.CODE;
                }

                if (sarfOperasyonTanimlari.Count > 0) ReceteSarfOperasyonTanimlariniAl(sarfOperasyonTanimlari, sarf);

                if (_receteMamulIdleri.Contains(sarf.SarfERPId))
                {
                    sarf.ReceteVarMi = "YM";
                }
            }
        }

        /// <summary>
        /// Loads the machine list once and reuses it for naming each route row's stored machines.
        /// </summary>
        private void ReceteRotaMakineBilgileriniYukle()
        {
            var makineListesi = _velnonix.MakineDb.Listele();

            foreach (var item in _receteDTO.RotaPlanlari)
            {
                item.Makineler = _velnonix.ReceteRotaPlaniMakineDb.ReceteRotaPlaniIdIleBul(item.Id);
                RotaPlaniMakineAdlariniAyarla(item, makineListesi);
            }
        }
        /// <summary>
        /// Only a route row with no machines gets its station's machines. Machines the user already
        /// chose are kept as they are.
        /// </summary>
        private void RotaPlaniMakineleriniIstasyondanDoldur(ReceteRotaPlani rotaSatir, List<Makine> makineler)
        {
            if (rotaSatir.Makineler.Count == 0)
            {
                rotaSatir.Makineler = _velnonix.ServiceContext.MakineService.IstasyonMakineleriniReceteRotaPlaniMakinelerineDonustur(rotaSatir.IstasyonId, rotaSatir.Id);
            }

            RotaPlaniMakineAdlariniAyarla(rotaSatir, makineler);
        }
        private void RotaPlaniMakineAdlariniAyarla(ReceteRotaPlani rotaSatir, List<Makine> makineler = null)
        {
            rotaSatir.MakinelerAdi = _velnonix.ServiceContext.MakineService.MakineAdlariniBirlestir(rotaSatir.Makineler.Select(x => x.MakineId), makineler);
        }

        /// <summary>
        /// Loads the recipe-level attribute set and values, then each product row's set and values,
        /// keyed by the product row id.
        /// </summary>
        private void ReceteOzellikSetiYukle()
        {
            // Recete için Özellik Setini Yükleme
            var receteOzellikSetiFiltre = new OzellikSetiKayitlariFiltre()
            {
                Modul = OzellikModul.Recete,
                Tur = OzellikTurModul.Modul,
                KayitId = _receteDTO.Id
            };

            _receteDTO.OzellikSeti = _velnonix.OzellikSetiKayitlariDb.Bul(receteOzellikSetiFiltre).FirstOrDefault();

            var receteOzellikDegeriFiltre = new OzellikDegerKayitlariFiltre()
            {
                Modul = OzellikModul.Recete,
                ModulKayitId = _receteDTO.Id,
                KayitId = _receteDTO.Id
            };

            _receteDTO.OzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(receteOzellikDegeriFiltre);


            // Mamul için Özellik Setini Yükleme
            foreach (var mamul in _receteDTO.MamullerDTO)
            {
                var mamulOzellikSetiFiltre = new OzellikSetiKayitlariFiltre()
                {
                    Modul = OzellikModul.Recete,
                    Tur = OzellikTurModul.Mamul,
                    KayitId = mamul.Id
                };
                mamul.OzellikSeti = _velnonix.OzellikSetiKayitlariDb.Bul(mamulOzellikSetiFiltre).FirstOrDefault();

                var mamulOzellikDegeriFiltre = new OzellikDegerKayitlariFiltre()
                {
                    Modul = OzellikModul.Recete,
                    Tur = OzellikTurModul.Mamul,
                    KayitId = mamul.Id
                };
                mamul.OzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(mamulOzellikDegeriFiltre);
            }
        }
        /// <summary>
        /// Returns the text of the recipe's attribute set, or an empty string when the recipe has
        /// none.
        /// </summary>
        public string ReceteOzellikAdiAl()
        {
            if (_receteDTO.OzellikSeti is not null)
            {
                return _velnonix.OzellikSetDb.IdIleBul(_receteDTO.OzellikSeti.OzellikSetiId).ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Stores an attribute set and its values on one product row in place.
        /// </summary>
        public void MamulOzellikEkle(int index, OzellikSetiKayitlari ozellikSeti, List<OzellikDegerKayitlari> ozellikDegerleri)
        {
            _receteDTO.MamullerDTO[index].OzellikSeti = ozellikSeti;
            _receteDTO.MamullerDTO[index].OzellikDegerleri = ozellikDegerleri;
        }

        /// <summary>
        /// Replaces the whole route plan with the given rows. The station display type and date
        /// come from the last row before the clear, so they carry over to the new rows. With no
        /// earlier row, the system default and the current time are used.
        /// </summary>
        public void ReceteRotaPlaniYukle(List<ReceteRotaPlani> receteRotaPlani)
        {
            var eskiSatir = _receteDTO.RotaPlanlari.LastOrDefault();
            IsEmriIstasyondaGoruntulenmeTuru varsayilanIstasyondaGoruntulenmeTuru = VarsayilanIstasyondaGoruntulenmeTuruAl();
            IsEmriIstasyondaGoruntulenmeTuru istasyondaGoruntulenmeTuru = eskiSatir?.IstasyondaGoruntulenmeTuru ?? varsayilanIstasyondaGoruntulenmeTuru;
            DateTime istasyondaGoruntulenmeTarihi = eskiSatir != null && eskiSatir.IstasyondaGoruntulenmeTarihi != DateTime.MinValue ? eskiSatir.IstasyondaGoruntulenmeTarihi : DateTime.Now;

            // Clearing comes after the previous values are captured. Reversing this order would
            // lose them.
            _receteDTO.RotaPlanlari.Clear();

            if (receteRotaPlani is null)
            {
                receteRotaPlani = new List<ReceteRotaPlani>();
            }

            var operasyonlar = _velnonix.OperasyonDb.Listele().ToList();
            var makineListesi = _velnonix.MakineDb.Listele();

            // Walks rows by operation order, but AddRange below appends them in the order of the
            // list passed in. A null list just clears the plan.
            foreach (var rotaSatir in receteRotaPlani.OrderBy(x => x.OperasyonSirasi))
            {
                Operasyon operasyon = operasyonlar.Find(x => x.Id == rotaSatir.OperasyonId);

                // Id 0 makes each row count as new. Durations and the quantity dependency text
                // come again from the operation master.
                rotaSatir.Id = 0;
                rotaSatir.Sure = operasyon.Sure;
                rotaSatir.SureGun = operasyon.SureGun;
                rotaSatir.SureSaat = operasyon.SureSaat;
                rotaSatir.SureDakika = operasyon.SureDakika;
                rotaSatir.SureSaniye = operasyon.SureSaniye;
                rotaSatir.MiktarBagimlilikDurumAciklamasi = operasyon.MiktarBagimlilikDurumu == 1 ? "Bağımlı" : "Bağımsız";
                rotaSatir.TarifId = rotaSatir.TarifId.GetValueOrDefault();
                rotaSatir.TarifIcerik = rotaSatir.TarifIcerik ?? string.Empty;
                rotaSatir.IstasyondaGoruntulenmeTuru = istasyondaGoruntulenmeTuru;
                rotaSatir.IstasyondaGoruntulenmeTarihi = istasyondaGoruntulenmeTarihi;
                RotaPlaniMakineleriniIstasyondanDoldur(rotaSatir, makineListesi);
            }

            _receteDTO.RotaPlanlari.AddRange(receteRotaPlani);
        }
        /// <summary>
        /// Maps the system default for showing work on stations onto the work-order display type.
        /// Any choice other than HemenGoruntulensin means not shown.
        /// </summary>
        private IsEmriIstasyondaGoruntulenmeTuru VarsayilanIstasyondaGoruntulenmeTuruAl()
        {
            if (_velnonix.SistemAyarlari.UretimIstasyonlardaGoruntulenmesiVarsayilanSecimi == UretimIstasyonlardaGoruntulenmesiVarsayilanSecimi.HemenGoruntulensin)
            {
                return IsEmriIstasyondaGoruntulenmeTuru.Goruntulensin;
            }
            return IsEmriIstasyondaGoruntulenmeTuru.Goruntulenmesin;
        }
        /// <summary>
        /// Swaps two rows and their operation order numbers, so each position keeps its number. For
        /// example, rows at positions 0 (order 10) and 1 (order 20) trade places, and position 0
        /// still has order 10. A negative index or a target past the end does nothing.
        /// </summary>
        public void RotaPlaniSatirYerDegisimi(int seciliSatir, int hedefSatir)
        {
            if (seciliSatir < 0 || hedefSatir < 0 || hedefSatir > _receteDTO.RotaPlanlari.Count - 1) return;

            var rotaSecimleri = _receteDTO.RotaPlanlari;

            int siraNo = rotaSecimleri[seciliSatir].OperasyonSirasi;
            rotaSecimleri[seciliSatir].OperasyonSirasi = rotaSecimleri[hedefSatir].OperasyonSirasi;
            rotaSecimleri[hedefSatir].OperasyonSirasi = siraNo;

            var seciliRota = rotaSecimleri[seciliSatir];
            rotaSecimleri[seciliSatir] = rotaSecimleri[hedefSatir];
            rotaSecimleri[hedefSatir] = seciliRota;
        }
        /// <summary>
        /// Appends an operation after the last route row, with its order number plus one. On an
        /// empty plan, the route header comes from the route view of rotaId, and its order is set
        /// to 0, so the first operation gets 1.
        /// </summary>
        public void RotaPlaniOperasyonEkle(int rotaId, Operasyon operasyon, Istasyon istasyon)
        {
            var eskiSatir = _receteDTO.RotaPlanlari.LastOrDefault();

            if (eskiSatir is null)
            {
                eskiSatir = RotaPlaniMapper.RotaPlaniViewListToReceteRotaPlaniList(_velnonix.RotaPlaniDb.RotaPlaniSecViewBul(rotaId)).FirstOrDefault();
                eskiSatir.OperasyonSirasi = 0;
            }

            var yeniSatir = new ReceteRotaPlani();

            yeniSatir.Id = 0;
            yeniSatir.OperasyonSirasi = eskiSatir.OperasyonSirasi + 1;
            yeniSatir.RotaId = eskiSatir.RotaId;
            yeniSatir.RotaNo = eskiSatir.RotaNo;
            yeniSatir.RotaAdi = eskiSatir.RotaAdi;
            yeniSatir.OperasyonId = operasyon.Id;
            yeniSatir.OperasyonNo = operasyon.No;
            yeniSatir.OperasyonAdi = operasyon.Aciklama;
            yeniSatir.Sure = operasyon.Sure.GetValueOrDefault();
            yeniSatir.SureGun = operasyon.SureGun;
            yeniSatir.SureSaat = operasyon.SureSaat;
            yeniSatir.SureDakika = operasyon.SureDakika;
            yeniSatir.SureSaniye = operasyon.SureSaniye;
            yeniSatir.IstasyonId = istasyon.Id;
            yeniSatir.IstasyonNo = istasyon.No;
            yeniSatir.IstasyonAdi = istasyon.Aciklama;
            yeniSatir.MiktarBagimlilikDurumAciklamasi = operasyon.MiktarBagimlilikDurumu == 1 ? "Bağımlı" : "Bağımsız";
            yeniSatir.TarifId = 0;
            yeniSatir.TarifIcerik = string.Empty;
            // MinValue means no date was set, so the current time is used.
            yeniSatir.IstasyondaGoruntulenmeTarihi = eskiSatir.IstasyondaGoruntulenmeTarihi == DateTime.MinValue ? DateTime.Now : eskiSatir.IstasyondaGoruntulenmeTarihi;
            yeniSatir.IstasyondaGoruntulenmeTuru = eskiSatir.IstasyondaGoruntulenmeTuru;
            RotaPlaniMakineleriniIstasyondanDoldur(yeniSatir, _velnonix.MakineDb.Listele());
            _receteDTO.RotaPlanlari.Add(yeniSatir);
        }
        #endregion Şablon

        /// <summary>
        /// Runs the save checks in a fixed order and returns the first failing message. An empty
        /// string means the recipe can be saved. Pass false to skip the duplicate-code query.
        /// </summary>
        public string KayitUyari(bool ayniKodKontrolu = true)
        {
            if (String.IsNullOrWhiteSpace(_receteDTO.ReceteKodu))
            {
                return $"Reçete kodu boş bırakılamaz.";
            }

            if (ayniKodKontrolu)
            {
                var receteler = _velnonix.ReceteDb.Bul(_firmaNo, new ReceteFiltre() { ReceteKodu = _receteDTO.ReceteKodu });

                // When editing, the recipe's own record is left out. A copy (Kopyala) keeps it, so
                // a copy cannot reuse the original code.
                if (_receteDTO.Id != 0 && !_receteDTO.Kopyala)
                {
                    receteler = receteler.Where(x => x.Id != _receteDTO.Id).ToList();
                }
                if (receteler.Count > 0)
                {
                    return $"Aynı kodlu reçete bulunmaktadır.";
                }
            }

            if (String.IsNullOrWhiteSpace(_receteDTO.Isyeri))
            {
                return $"İşyeri seçimi yapılmalıdır.";
            }
            if (String.IsNullOrWhiteSpace(_receteDTO.UretimAmbari) || String.IsNullOrWhiteSpace(_receteDTO.SarfFireAmbari))
            {
                return $"Ambar seçimleri yapılmalıdır.";
            }

            if (_receteDTO.MamullerDTO.Where(x => !String.IsNullOrWhiteSpace(x.MamulKodu)).Count() == 0)
            {
                return $"Mamul satırları boş bırakılamaz.";
            }
            // Extra products may have a zero quantity. Every other filled product row must be
            // above zero.
            if (_receteDTO.MamullerDTO.Any(x => !String.IsNullOrWhiteSpace(x.MamulKodu) && x.Miktar == 0 && x.Tur != MamulTuru.EkMamul))
            {
                return $"Sıfır miktarlı mamuller logoya işlenemez. Miktarların sıfırdan büyük olması gerekir.";
            }

            if (_receteDTO.MamullerDTO.Any(x => !String.IsNullOrWhiteSpace(x.MamulKodu) && String.IsNullOrWhiteSpace(x.Birim)))
            {
                return $"Birimi bulunamayan mamul satırları var.";
            }

            // The shares must add up to 100, compared at decimal precision so floating-point
            // remainders pass, while a total such as 99.999 fails.
            if ((decimal)_receteDTO.MamullerDTO.Sum(x => x.MaliyetDagitimOrani) != 100)
            {
                return $"Maliyet dağıtım oranı düzenlenmelidir.";
            }

            if (_receteDTO.SarflarDTO.Where(x => !String.IsNullOrWhiteSpace(x.SarfKodu)).Count() == 0)
            {
                return $"Sarf satırları boş bırakılamaz.";
            }
            if (_receteDTO.SarflarDTO.Any(x => !String.IsNullOrWhiteSpace(x.SarfKodu) && x.Miktar == 0))
            {
                return $"Sıfır miktarlı hammaddeler logoya işlenemez. Miktarların sıfırdan büyük olması gerekir.";
            }
            if (_receteDTO.SarflarDTO.Any(x => x.Tur == SarfTuru.Malzeme && !String.IsNullOrWhiteSpace(x.SarfKodu) && String.IsNullOrWhiteSpace(x.Birim)))
            {
                return $"Birimi bulunamayan sarf satırları var.";
            }

            // The unit service checks quantities against units that cannot be split, over filled
            // products (zero-quantity extras excluded) and all material rows.
            var bolunemezBirimMiktarUyarisi = _velnonix.ServiceContext.BirimService.BolunemezBirimMiktarUyarisiOlustur(_firmaNo, MamulVeSarfMalzemeleriniHareketDTOListesineDondur());
            if (!String.IsNullOrWhiteSpace(bolunemezBirimMiktarUyarisi))
            {
                return bolunemezBirimMiktarUyarisi;
            }


            // A counter account is needed only when expense rows exist and the system posts
            // expenses to accounting vouchers.
            if (_receteDTO.SarflarDTO.Any(x => x.Tur == SarfTuru.Masraf && !String.IsNullOrWhiteSpace(x.SarfKodu)))
            {
                if ((_velnonix.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.MuhasebeMahsupFisineIslensin ||
                    _velnonix.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.SatirlaraDagitilsinVeMahsupFisineIslensin) &&
                    String.IsNullOrWhiteSpace(_receteDTO.MuhasebeKarsiHesapKodu))
                {
                    return $"Satırlardaki masrafların muhasebe fişlerine işlenebilmesi için karşı hesap planı seçiniz.";
                }
            }

            // Runs only for saved recipes. When the document database is missing, this check also
            // marks its list entry as not in use and saves the change, before returning the
            // message.
            if (_receteDTO.Id != 0 && !_velnonix.DosyaDb.DosyaVeritabaniVarMi(_receteDTO.DosyaVeritabani))
            {
                DOSYAVT value = _velnonix.DosyaVtDb.Listele().Find(x => x.VeritabaniAdi == _receteDTO.DosyaVeritabani);
                string eklemeTxt = "";
                if (value != null)
                {
                    value.Kullanimda = false;
                    _velnonix.DosyaVtDb.Guncelle(value);
                    _velnonix.SaveChanges();
                    eklemeTxt = $"{Environment.NewLine}Bulunamayan veritabanı, dosya veritabanları listesinde kullanım dışına alındı.";
                }

                return "Reçeteye tanımlı olan '" + _receteDTO.DosyaVeritabani + "' doküman veritabanı, veritabanlarında Bulunamadı." +
                               "Detaylardan doküman veritabanı seçimi yapılmalı." + eklemeTxt;
            }

            return string.Empty;
        }

        /// <summary>
        /// Picks the cost type the whole recipe shows. With no filled material rows it is the
        /// system default. With one type shared by all rows it is that type. With mixed types it is
        /// SatirBazliMaliyetTuru.
        /// </summary>
        public SarfMaliyetTuru HammaddeMaliyetTuruAl()
        {
            List<SarfMaliyetTuru> maliyetTurleri = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Malzeme && !String.IsNullOrWhiteSpace(x.SarfKodu))
                .Select(x => x.MaliyetTuru).Distinct().ToList();

            if (maliyetTurleri.Count == 0)
            {
                return _velnonix.SistemAyarlari.SarfMaliyetTuru;
            }
            else if (maliyetTurleri.Count > 1)
            {
                return SarfMaliyetTuru.SatirBazliMaliyetTuru;
            }
            else
            {
                return maliyetTurleri.First();
            }
        }
        /// <summary>
        /// Deep-copies the recipe through JSON and drops product rows with a null or empty code
        /// from the returned copy.
        /// </summary>
        public ReceteDTO ReceteDtoKlonla(ReceteDTO kaynakRecete)
        {
            ReceteDTO deepCopy = JsonObjectCloner.DeepCopy(kaynakRecete);
            deepCopy.MamullerDTO.RemoveAll(x => x.MamulKodu == "" || x.MamulKodu == null);
            return deepCopy;
        }

        /// <summary>
        /// When the system allows the same material more than once, this always returns false and
        /// no duplicate is ever reported.
        /// </summary>
        private bool AyniKodluMalzemeKontrolü(int malzemeId, HashSet<int> ekliMalzemeIdleri)
        {
            var sistemAyarlari = _velnonix.SistemAyarlari;
            if (sistemAyarlari.AyniKodluMalzemeTekrarEklenebilsin)
            {
                return false;
            }

            return ekliMalzemeIdleri.Contains(malzemeId);
        }

        /// <summary>
        /// Collects the ERP ids of all product rows and all material consumption rows. The two
        /// index arguments leave out one product row and one consumption row, and -1 leaves out
        /// nothing. Expense rows are never included.
        /// </summary>
        private HashSet<int> EkliMalzemeIdleriniAl(int haricMamulIndex = -1, int haricSarfIndex = -1)
        {
            var ekliMamullerMalzemeIdleri = _receteDTO.MamullerDTO
                .Where((mamul, sira) => sira != haricMamulIndex)
                .Select(x => x.MamulERPId);

            var ekliSarflarMalzemeIdleri = _receteDTO.SarflarDTO
                .Where((sarf, sira) => sira != haricSarfIndex && sarf.Tur == SarfTuru.Malzeme)
                .Select(x => x.SarfERPId);

            return new HashSet<int>(ekliMamullerMalzemeIdleri.Union(ekliSarflarMalzemeIdleri));
        }

        /// <summary>
        /// Run before saving: removes rows with a blank code and numbers the rest from 1 in list
        /// order. This must run before anything that relies on IslemSira or SiraNo being
        /// consecutive.
        /// </summary>
        public void ReceteKayitOncesiDuzenleme()
        {
            _receteDTO.MamullerDTO.RemoveAll(x => string.IsNullOrWhiteSpace(x.MamulKodu));
            _receteDTO.SarflarDTO.RemoveAll(x => string.IsNullOrWhiteSpace(x.SarfKodu));
            int sira = 1;
            foreach (var mamul in _receteDTO.MamullerDTO)
            {
                mamul.IslemSira = sira;
                sira++;
            }

            sira = 1;
            foreach (var sarf in _receteDTO.SarflarDTO)
            {
                sarf.SiraNo = (short)sira;
                sira++;
            }
        }

        /// <summary>
        /// Stores the id and the display code together, so the grid and the saved record match.
        /// </summary>
        public void SarfHareketOzelKodAta(HareketOzelKodu kod, int index)
        {
            _receteDTO.SarflarDTO[index].HareketOzelKodId = kod.Id;
            _receteDTO.SarflarDTO[index].HareketOzelKodu = kod.Kod;
        }

        /// <summary>
        /// Changes the store only on product rows that have a code. Blank rows are left as they
        /// are.
        /// </summary>
        public void MamulAmbarlariniGuncelle(string yeniAmbar)
        {
            foreach (ReceteMamulDTO mamul in _receteDTO.MamullerDTO.Where(x => !String.IsNullOrWhiteSpace(x.MamulKodu)))
            {
                mamul.Ambar = yeniAmbar;
            }
        }
        /// <summary>
        /// Material rows only. Expense rows have no store.
        /// </summary>
        public void SarfAmbarlariniGuncelle(string yeniAmbar)
        {
            foreach (ReceteSarfDTO sarf in _receteDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme && !String.IsNullOrWhiteSpace(x.SarfKodu)))
            {
                sarf.Ambar = yeniAmbar;
            }
        }

        /// <summary>
        /// Rebuilds the machine list of route row royIndex from the chosen work-order machines.
        /// Machines matched by MakineId are reused, so their stored ids and links remain. Machines
        /// not in the new list are dropped. Each machine's equipment list is cleared and filled
        /// again.
        /// </summary>
        public void MakineEkipmanListesiOlustur(int royIndex, List<IsEmriMakine> yeniMakineler)
        {
            var rotaPlani = _receteDTO.RotaPlanlari[royIndex];

            var eskiRotaPlaniMakineler = rotaPlani.Makineler;

            var yeniMakinelerList = new List<ReceteRotaPlaniMakine>();
            foreach (var isEmriMakine in yeniMakineler)
            {
                var eskiRotaPlaniMakine = eskiRotaPlaniMakineler.FirstOrDefault(x => x.MakineId == isEmriMakine.MakineId);
                if (eskiRotaPlaniMakine == null)
                {
                    eskiRotaPlaniMakine = new ReceteRotaPlaniMakine();
                    eskiRotaPlaniMakine.ReceteRotaPlaniId = rotaPlani.Id;
                    eskiRotaPlaniMakine.MakineId = isEmriMakine.MakineId;
                }

                var makine = eskiRotaPlaniMakine;

                makine.Ekipmanlar.Clear();
                foreach (var ekipman in isEmriMakine.Ekipmanlar)
                {
                    makine.Ekipmanlar.Add(new ReceteRotaPlaniMakineEkipman { ReceteRotaPlaniMakine = makine, EkipmanId = ekipman.EkipmanId });
                }

                yeniMakinelerList.Add(makine);
            }

            rotaPlani.Makineler = yeniMakinelerList;
            rotaPlani.MakinelerAdi = _velnonix.ServiceContext.MakineService.MakineAdlariniBirlestir(yeniMakinelerList.Select(x => x.MakineId), null);
        }

        /// <summary>
        /// Builds the quantity list for the indivisible-unit check. It is a lazy sequence, so the
        /// rows are read when the unit service walks it. Zero-quantity extra products are left out,
        /// in line with the zero-quantity rule in KayitUyari.
        /// </summary>
        private IEnumerable<MalzemeHareketSatiriDTO> MamulVeSarfMalzemeleriniHareketDTOListesineDondur()
        {
            //Mamul
            IEnumerable<MalzemeHareketSatiriDTO> mamulMalzemeleri = _receteDTO.MamullerDTO
                .Where(m => !string.IsNullOrWhiteSpace(m.MamulKodu) && !(m.Tur == MamulTuru.EkMamul && m.Miktar == 0))
                .Select(mamul => new MalzemeHareketSatiriDTO()
                {
                    Kod = mamul.MamulKodu,
                    BirimId = mamul.BirimId,
                    Miktar = mamul.Miktar
                });

            //Sarf
            IEnumerable<MalzemeHareketSatiriDTO> sarfMalzemeleri = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Malzeme)
                .Select(sarf => new MalzemeHareketSatiriDTO()
                {
                    Kod = sarf.SarfKodu,
                    BirimId = sarf.BirimId,
                    Miktar = sarf.Miktar
                });

            return mamulMalzemeleri.Concat(sarfMalzemeleri);
        }
        /// <param name="mevcutMalzemeKodu">Hangi satıra malzeme eklendiği</param>
        private static double MalzemeEklerkenMiktarAl(double mevcutMiktar, string mevcutMalzemeKodu)
        {
            if (!string.IsNullOrWhiteSpace(mevcutMalzemeKodu))
            {
                return mevcutMiktar;
            }
            return 1;
        }
    }
}
