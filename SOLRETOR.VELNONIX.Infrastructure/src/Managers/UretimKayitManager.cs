/*
 * Keeps one production order in memory and works out its costs and quantities. The order is a
 * UretimDTO holding product rows (Mamuller), consumption and expense rows (Sarflar) and work
 * orders (IsEmirleri); the unit of work supplies settings, repositories, the ERP firm context and
 * services. Costing runs in a fixed pass: line costs, then totals, then the split of costs over
 * products, repeated once more when expense rows exist. BosSablonYukle, RecetedenYukle or
 * UretimYukle must fill the DTO and the recipe id set before rows are added. KayitUyari checks the
 * order and UretimKayitOncesiDuzenleme tidies it before saving.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Mappers;
using SOLRETOR.VELNONIX.Infrastructure.Services;
using SOLRETOR.VELNONIX.Infrastructure.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Managers
{
    public class UretimKayitManager
    {
        /// <summary>
        /// Running euro total of the line costs. SarfSatirlariniHesapla resets and fills it, and
        /// ToplamMaliyetVeDovizHesapla copies it to MaliyetToplamEURO, so these two must run in
        /// that order.
        /// </summary>
        private double _toplamEuroMaliyeti;
        /// <summary>
        /// Product quantity total saved by OncekiMamulMiktarToplaminiKaydet and read by
        /// MamuldenSarfMiktariniHesapla as the old total. While it is still 0 the scaling ratio is
        /// 1 and line quantities are left as they are.
        /// </summary>
        private double _oncekiMamulMiktarToplami;
        /// <summary>
        /// Unit of work that gives this class its system settings (SistemAyarlari), the
        /// repositories, the ERP firm context and the ServiceContext services. SaveChanges is
        /// called on it only by the methods that persist directly.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        /// <summary>
        /// The order that every method reads and changes in place. The reference is kept, so the
        /// caller that passed it sees each change without any copy being returned.
        /// </summary>
        private readonly UretimDTO _uretimDTO;
        /// <summary>
        /// User settings used for the default number of product rows. BosSablonYukle and
        /// UretimYukle load them; RecetedenYukle and the database refresh load them only when still
        /// null. BosMamulSatirlariniTamamla reads them without loading, so one of those must run
        /// first.
        /// </summary>
        private KullaniciAyarlari _kullaniciAyarlari;
        /// <summary>
        /// User id passed to services that load user settings, copy orders, move recipes and store
        /// work order properties.
        /// </summary>
        private readonly int _kullaniciId;
        /// <summary>
        /// Firm number used for exchange rates, the ERP firm context and the repository queries.
        /// Together with _donemNo it fixes the scope of every lookup.
        /// </summary>
        private readonly short _firmaNo;
        private readonly short _donemNo;
        /// <summary>
        /// ERP ids of materials that are products of some recipe, loaded by
        /// ReceteMamulIdleriniYukle. SarfEkle and the loaders read it to put the marker "YM" on
        /// matching lines, so it must be loaded before they run.
        /// </summary>
        private HashSet<int> _receteMamulIdleri;

        #region HESAPLAMALAR

        /// <summary>
        /// Public entry for costing. It runs one full pass. If any expense row exists, it then
        /// prices the markup rows from the first pass's costs and runs a second full pass so their
        /// new costs reach the totals and the product split.
        /// </summary>
        public void SatirlariHesapla()
        {
            SatirlariYenidenHesapla();

            // MarkUp Satırı Varsa Tekrar Hesaplama
            if (_uretimDTO.Sarflar.Any(x => x.Tur == SarfTuru.Masraf))
            {
                // Markup reads the Maliyet values the first pass just wrote. Running it before any
                // pass would base the markup on stale line costs.
                MarkupSatirlariniHesapla();

                // The second pass turns the markup unit costs into line costs and totals. Without
                // it, MaliyetMasrafToplam and the product costs would miss the markup amounts.
                SatirlariYenidenHesapla();
            }
        }

        /// <summary>
        /// The order is fixed: line costs first, then totals built from them, then products that
        /// split those totals. Calling products before totals would share out the previous totals.
        /// </summary>
        private void SatirlariYenidenHesapla()
        {
            SarfSatirlariniHesapla();
            ToplamMaliyetVeDovizHesapla();
            MamulSatirlariniHesapla();
        }

        /// <summary>
        /// Rows with a blank SarfKodu are empty grid rows and are not priced. The totals in
        /// ToplamMaliyetVeDovizHesapla still sum over all rows, blank ones included.
        /// </summary>
        private IEnumerable<UretimSarfDTO> IslemYapilacakSarflar() => _uretimDTO.Sarflar.Where(x => !string.IsNullOrWhiteSpace(x.SarfKodu));

        /// <summary>
        /// Prices each coded row at its own date. ParaBirimiTur decides which unit price is the
        /// input: in local mode the foreign one is derived, in foreign mode the local one. Example
        /// in local mode: BirimMaliyet 70, rate 35, Miktar 3, MasrafCarpani 1 give
        /// BirimMaliyetDoviz 2, Maliyet 210 and MaliyetDoviz 6. ParaBirimiTur and each row's
        /// DovizTuru must have values, since Value on an empty nullable throws.
        /// </summary>
        private void SarfSatirlariniHesapla()
        {
            // The euro total is built with +=, so it is cleared here. Without this the second pass
            // in SatirlariHesapla would count every row twice.
            _toplamEuroMaliyeti = 0;

            var islemYapilacakSarflar = IslemYapilacakSarflar().ToList();

            foreach (var sarf in islemYapilacakSarflar)
            {
                // The same date feeds both rate lookups, so the row currency and euro are
                // converted on one day.
                var dovizTarihi = DovizKuruHesaplamaTarihiAl(sarf);

                sarf.DovizKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, dovizTarihi, (CURTYPE)sarf.DovizTuru.Value);
                var euroKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, dovizTarihi, CURTYPE.EUR);

                // A ParaBirimiSatirlar value other than these two leaves both unit prices as they
                // were entered.
                switch ((ParaBirimiSatirlar)_uretimDTO.ParaBirimiTur.Value)
                {
                    case ParaBirimiSatirlar.YerelParaBirimi:
                        // A zero rate gives 0 instead of a division result, so a missing rate
                        // never puts Infinity or NaN into the row.
                        sarf.BirimMaliyetDoviz = sarf.DovizKuru == 0 ? 0 : sarf.BirimMaliyet.GetValueOrDefault() / sarf.DovizKuru;
                        break;
                    case ParaBirimiSatirlar.DovizliParaBirimi:
                        sarf.BirimMaliyet = sarf.BirimMaliyetDoviz.GetValueOrDefault() * sarf.DovizKuru;
                        break;
                }

                // MasrafCarpani scales both costs. New rows set it to 1, so by default cost is
                // just quantity times unit price.
                sarf.Maliyet = sarf.Miktar * sarf.BirimMaliyet.GetValueOrDefault() * sarf.MasrafCarpani;
                sarf.MaliyetDoviz = sarf.Miktar * sarf.BirimMaliyetDoviz.GetValueOrDefault() * sarf.MasrafCarpani;
                // The euro figure uses the local unit price, the quantity and MasrafCarpani, like
                // Maliyet. Example: BirimMaliyet 350, euro rate 35 and Miktar 2 add 20 to the euro
                // total.
                var temp = euroKuru == 0 ? 0 : sarf.BirimMaliyet.GetValueOrDefault() / euroKuru;
                _toplamEuroMaliyeti += (sarf.Miktar * temp * sarf.MasrafCarpani);
            }
        }

        /// <summary>
        /// Picks the day for exchange rates. Only when the setting is UretimTarihi is the row's own
        /// DovizTarihi used; any other setting, or a row without that date, uses the current time.
        /// </summary>
        private DateTime DovizKuruHesaplamaTarihiAl(UretimSarfDTO sarf)
        {
            if (_velnonix.SistemAyarlari.DovizKuruTarihi != DovizKuruTarihi.UretimTarihi)
                return DateTime.Now;

            return sarf.DovizTarihi ?? DateTime.Now;
        }

        /// <summary>
        /// Sums the priced rows into order totals. Material and expense costs make the general
        /// total; EkMaliyetToplam from main products is summed apart and not added to it. DovizKuru
        /// and EuroKuru are implied average rates: a general total of 700 over a foreign total of
        /// 20 gives 35. A zero divisor gives 0.
        /// </summary>
        private void ToplamMaliyetVeDovizHesapla()
        {
            _uretimDTO.MaliyetMalzemeToplam = _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Maliyet);
            _uretimDTO.MaliyetMasrafToplam = _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Masraf).Sum(x => x.Maliyet);
            _uretimDTO.EkMaliyetToplam = _uretimDTO.Mamuller.Where(x => x.Tur == MamulTuru.Mamul).Sum(x => x.EkMaliyet.GetValueOrDefault());
            _uretimDTO.MaliyetGenelToplam = _uretimDTO.MaliyetMalzemeToplam + _uretimDTO.MaliyetMasrafToplam;
            _uretimDTO.MaliyetToplamDoviz = _uretimDTO.Sarflar.Sum(x => x.MaliyetDoviz.GetValueOrDefault());
            _uretimDTO.MaliyetToplamEURO = _toplamEuroMaliyeti;
            _uretimDTO.DovizKuru = _uretimDTO.MaliyetToplamDoviz == 0 ? 0 : _uretimDTO.MaliyetGenelToplam / _uretimDTO.MaliyetToplamDoviz;
            _uretimDTO.EuroKuru = _uretimDTO.MaliyetToplamEURO.GetValueOrDefault() == 0 ? 0 : _uretimDTO.MaliyetGenelToplam.GetValueOrDefault() / _uretimDTO.MaliyetToplamEURO.GetValueOrDefault();
        }

        /// <summary>
        /// Shares the totals over coded product rows, by-products included, by their
        /// MaliyetDagitimOrani percentage. Example: general total 1000, share 60, Miktar 12 give
        /// Maliyet 600 and BirimMaliyet 50. A null total counts as 0 and a zero quantity gives a
        /// unit cost of 0.
        /// </summary>
        private void MamulSatirlariniHesapla()
        {
            var islemYapilacakMamuller = _uretimDTO.Mamuller.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu));

            foreach (var mamul in islemYapilacakMamuller)
            {
                var maliyet = ((_uretimDTO.MaliyetGenelToplam * mamul.MaliyetDagitimOrani) / 100);
                var maliyetDoviz = ((_uretimDTO.MaliyetToplamDoviz * mamul.MaliyetDagitimOrani) / 100);

                mamul.Maliyet = maliyet.GetValueOrDefault();
                mamul.MaliyetDoviz = maliyetDoviz.GetValueOrDefault();
                mamul.BirimMaliyet = mamul.Miktar == 0 ? 0 : mamul.Maliyet / mamul.Miktar;
                mamul.BirimMaliyetDoviz = mamul.Miktar == 0 ? 0 : mamul.MaliyetDoviz / mamul.Miktar;
            }
        }

        /// <summary>
        /// Sets the unit cost of expense rows that carry a markup. The bases are the summed unit
        /// costs and line costs of all material rows, blank ones included. When
        /// MasraflariMarkubaDahilEt is on, expense rows without markup are added too. Markup rows
        /// never enter their own base, so one row's markup does not feed into another's.
        /// </summary>
        private void MarkupSatirlariniHesapla()
        {
            var totalHammaddeBirimMaliyet = _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.BirimMaliyet);
            var totalHammaddeMaliyet = _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Maliyet);

            if (_velnonix.SistemAyarlari.MasraflariMarkubaDahilEt)
            {
                totalHammaddeBirimMaliyet += _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp == MarkupTuru.Yok).Sum(x => x.BirimMaliyet);
                totalHammaddeMaliyet += _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp == MarkupTuru.Yok).Sum(x => x.Maliyet);
            }

            // Only expense rows with a markup type other than Yok are changed. A markup type not
            // handled in the switch leaves the row as it is.
            foreach (var sarf in _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp != MarkupTuru.Yok))
            {
                switch (sarf.MarkUp)
                {
                    case MarkupTuru.BirimMaliyet:
                        // BirimFiyat markup keeps the entered quantity. The unit cost becomes the
                        // percentage of the summed unit prices. Example: unit prices 10 and 30 at
                        // 5 percent give 2 per unit.
                        sarf.BirimMaliyet = (totalHammaddeBirimMaliyet * sarf.MarkUpOrani.GetValueOrDefault()) / 100;
                        break;
                    case MarkupTuru.ToplamMaliyet:
                        // Toplam markup fixes the quantity at 1. The unit cost becomes the
                        // percentage of the summed line costs. Example: costs 400 and 600 at 5
                        // percent give 50.
                        sarf.Miktar = 1;
                        sarf.BirimMaliyet = (totalHammaddeMaliyet * sarf.MarkUpOrani.GetValueOrDefault()) / 100;
                        break;
                }

                // In foreign-currency line mode the next pass derives BirimMaliyet from the
                // foreign unit cost, so that value follows the markup unit cost.
                if ((ParaBirimiSatirlar)_uretimDTO.ParaBirimiTur.Value == ParaBirimiSatirlar.DovizliParaBirimi)
                {
                    sarf.BirimMaliyetDoviz = sarf.DovizKuru == 0 ? 0 : sarf.BirimMaliyet.GetValueOrDefault() / sarf.DovizKuru;
                }
            }
        }

        /// <summary>
        /// Fetches fresh costs for every coded material row, each by its own MaliyetTuru, and then
        /// recalculates. Expense rows keep their prices. Rows set to manual costing keep their
        /// values, because SarfSatiriMaliyetiniGuncelle only stores the type for them.
        /// </summary>
        public void MaliyetleriGuncelle()
        {
            for (var i = 0; i < (_uretimDTO.Sarflar.Count); i++)
            {
                var item = _uretimDTO.Sarflar[i];

                if (item.Tur != SarfTuru.Malzeme)
                    continue;

                if (string.IsNullOrWhiteSpace(item.SarfKodu))
                    continue;

                SarfSatiriMaliyetiniGuncelle(i, item.MaliyetTuru);
            }

            SatirlariHesapla();
        }

        /// <summary>
        /// Gives every coded material row the same cost type and refetches its cost.
        /// SatirBazliMaliyetTuru means the rows keep their own types, so the method returns at once
        /// and does not recalculate either.
        /// </summary>
        public void MaliyetleriGuncelle(SarfMaliyetTuru maliyetTuru)
        {
            if (maliyetTuru == SarfMaliyetTuru.SatirBazliMaliyetTuru)
                return;

            for (var i = 0; i < _uretimDTO.Sarflar.Count; i++)
            {
                var item = _uretimDTO.Sarflar[i];

                if (item.Tur != SarfTuru.Malzeme)
                    continue;

                if (string.IsNullOrWhiteSpace(item.SarfKodu))
                    continue;

                SarfSatiriMaliyetiniGuncelle(i, maliyetTuru);
            }

            SatirlariHesapla();
        }

        /// <summary>
        /// Updates one row's cost and then runs the full calculation, so totals and product costs
        /// follow the new price.
        /// </summary>
        public void SarfSatiriMaliyetiniGuncelleVeHesapla(int index, SarfMaliyetTuru maliyetTuru)
        {
            SarfSatiriMaliyetiniGuncelle(index, maliyetTuru);
            SatirlariHesapla();
        }

        /// <summary>
        /// Manual costing only stores the type and keeps the entered prices. For other types the
        /// row is repriced from the services. Totals are not recalculated here; callers go through
        /// SatirlariHesapla, as SarfSatiriMaliyetiniGuncelleVeHesapla does.
        /// </summary>
        public void SarfSatiriMaliyetiniGuncelle(int index, SarfMaliyetTuru maliyetTuru)
        {
            var sarf = _uretimDTO.Sarflar[index];

            if (maliyetTuru == SarfMaliyetTuru.ManuelMaliyetlendirme)
            {
                SarfSatiriMaliyetTuruDegistir(index, maliyetTuru);
                return;
            }

            // The type is stored before MaliyetSonucAl, which reads sarf.MaliyetTuru to choose the
            // service. Swapping these steps would fetch the cost of the previous type.
            sarf.MaliyetTuru = maliyetTuru;

            MaliyetSonuc sonuc = MaliyetSonucAl(sarf);
            SarfSatiriMaliyetDegerleriniAktar(sarf, sonuc);
        }

        /// <summary>
        /// Changes only the stored cost type. Prices and costs are left as they are until the next
        /// update or calculation.
        /// </summary>
        public void SarfSatiriMaliyetTuruDegistir(int index, SarfMaliyetTuru maliyetTuru)
        {
            var sarf = _uretimDTO.Sarflar[index];
            sarf.MaliyetTuru = maliyetTuru;
        }

        /// <summary>
        /// Same rule as SarfSatiriMaliyetiniGuncelle, but the cost result is given by the caller
        /// instead of being fetched, so no service call happens here.
        /// </summary>
        public void SarfSatiriMaliyetiGuncelle(int index, MaliyetSonuc sonuc, SarfMaliyetTuru maliyetTuru)
        {
            if (maliyetTuru == SarfMaliyetTuru.ManuelMaliyetlendirme)
            {
                SarfSatiriMaliyetTuruDegistir(index, maliyetTuru);
                return;
            }

            var sarf = _uretimDTO.Sarflar[index];
            sarf.MaliyetTuru = maliyetTuru;
            SarfSatiriMaliyetDegerleriniAktar(sarf, sonuc);
        }

        /// <summary>
        /// Builds the query for one row and sends it to the service that matches the row's cost
        /// type. The date comes from MaliyetAlmaTarihiAl. Types with no case here, such as manual
        /// or per-line, return a new empty MaliyetSonuc.
        /// </summary>
        private MaliyetSonuc MaliyetSonucAl(UretimSarfDTO sarf)
        {
            var maliyetSonuc = new MaliyetSonuc();
            // The warehouse is the first comma-separated part of Ambar, so "3,5" gives 3. For
            // material rows short.Parse throws when that part is empty or not a number; other rows
            // use 0.
            var ambarNo = sarf.Tur == SarfTuru.Malzeme ? short.Parse(sarf.Ambar.Split(',')[0]) : (short)0;

            var parametreler = new MaliyetAlmaBilgileri()
            {
                MaliyetTuru = sarf.MaliyetTuru,
                FirmaNo = _firmaNo,
                DonemNo = _donemNo,
                AmbarNo = ambarNo,
                MalzemeId = sarf.SarfERPId,
                BirimId = sarf.BirimId,
                Miktar = sarf.Miktar,
                AltReceteId = sarf.AltReceteId,
                Tarih = MaliyetAlmaTarihiAl()
            };

            switch (sarf.MaliyetTuru)
            {
                case SarfMaliyetTuru.TanimliSatinalmaFiyati:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SatinalmaFiyatKartiMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.TanimliSatisFiyati:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SatisFiyatKartiMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.OrtalamaMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.OrtalamaMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatinAlmaMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.SonSatisMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatisMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyetiNet:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatinAlmaNetMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.SonSatisMaliyetiNet:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatisNetMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.SonUretimdenGirisMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonUretimdenGirisMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.ReceteBirimMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.ReceteMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.FifoMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.StokFifoMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.SonGirisMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonGirisMaliyeti(parametreler);
                    break;
                // ERPMaliyeti calls the same average cost query as OrtalamaMaliyeti.
                case SarfMaliyetTuru.ERPMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.OrtalamaMaliyeti(parametreler);
                    break;
                case SarfMaliyetTuru.StoktaKalanlarinOrtalamasi:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.StoktaKalanlarinOrtalamasiMaliyeti(parametreler);
                    break;
                // Expense prices come from the expense definition by firm and id, without the date
                // or quantity parameters.
                case SarfMaliyetTuru.MasrafTanimliFiyat:
                    maliyetSonuc = _velnonix.ServiceContext.MasrafService.TanimliMaliyetiAl(_firmaNo, sarf.SarfERPId);
                    break;
            }

            return maliyetSonuc;
        }

        /// <summary>
        /// Turns a cost result into row values through SarfBirimMaliyetDonusumu, passing the rate
        /// lookup as a delegate and the cost date. All seven values, including currency type and
        /// rate date, are copied back. An empty ParaBirimiTur is passed as 0.
        /// </summary>
        private void SarfSatiriMaliyetDegerleriniAktar(UretimSarfDTO sarf, MaliyetSonuc sonuc)
        {
            var paraBirimi = _uretimDTO.ParaBirimiTur.GetValueOrDefault();
            var tarih = MaliyetAlmaTarihiAl();

            var satirDegerleri = SarfBirimMaliyetDonusumu.SatirDegerleriniHesapla(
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

            sarf.BirimMaliyet = satirDegerleri.BirimMaliyet;
            sarf.BirimMaliyetDoviz = satirDegerleri.BirimMaliyetDoviz;
            sarf.Maliyet = satirDegerleri.Maliyet;
            sarf.MaliyetDoviz = satirDegerleri.MaliyetDoviz;
            sarf.DovizKuru = satirDegerleri.DovizKuru;
            sarf.DovizTuru = satirDegerleri.DovizTuru;
            sarf.DovizTarihi = satirDegerleri.DovizTarihi;
        }

        /// <summary>
        /// Waste rate from waste quantity: FireMiktari 5 on Miktar 50 gives 10. With a zero
        /// quantity the rate is 0 and the waste quantity is cleared, so the row never keeps waste
        /// without quantity.
        /// </summary>
        public void SarfFireOraniHesapla(int index)
        {
            var sarf = _uretimDTO.Sarflar[index];
            sarf.FireOrani = sarf.Miktar == 0 ? 0 : ((sarf.FireMiktari / sarf.Miktar) * 100);

            if (sarf.Miktar == 0)
                sarf.FireMiktari = 0;
        }

        /// <summary>
        /// Inverse of SarfFireOraniHesapla: FireOrani 10 on Miktar 50 gives FireMiktari 5, and a
        /// zero quantity gives 0.
        /// </summary>
        public void SarfFireMiktariHesapla(int index)
        {
            var sarf = _uretimDTO.Sarflar[index];
            sarf.FireMiktari = sarf.Miktar == 0 ? 0 : sarf.Miktar * (sarf.FireOrani / 100);
        }

        /// <summary>
        /// Product quantity as a percentage of the material rows in the same unit id. Example:
        /// material rows of 40 and 60 in that unit and a product of 80 give 80. Rows in other units
        /// are ignored, and no matching quantity gives 0.
        /// </summary>
        public void MamulMiktarOraniHesapla(int index)
        {
            var mamul = _uretimDTO.Mamuller[index];

            var birimToplami = _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.BirimId == mamul.BirimId).Sum(x => x.Miktar);
            mamul.MiktarOran = birimToplami == 0 ? 0 : (mamul.Miktar / birimToplami) * 100;
        }

        public void MamulMiktariOrandanHesapla(int index)
        {
            var mamul = _uretimDTO.Mamuller[index];

            // A zero or missing rate leaves the quantity as it is instead of setting it to 0.
            if (mamul.MiktarOran.GetValueOrDefault() == 0)
                return;

            var birimToplami = _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme && x.BirimId == mamul.BirimId).Sum(x => x.Miktar);
            // Example: matching material rows summing to 100 and a rate of 80 give a quantity of
            // 80. When no material row shares the unit, the quantity becomes 0.
            mamul.Miktar = birimToplami != 0 ? (birimToplami) * mamul.MiktarOran.GetValueOrDefault() / 100 : 0;
        }

        /// <summary>
        /// Saves the current main product total, by-products excluded, in the chosen unit. Call it
        /// before product quantities change and with the same unit as the later
        /// MamuldenSarfMiktarini call, since that call scales by new total over this value.
        /// </summary>
        public double OncekiMamulMiktarToplaminiKaydet(MamulMiktarHesaplamaBirimi birim)
        {
            _oncekiMamulMiktarToplami = MamulMiktarToplamiAl(birim);
            return _oncekiMamulMiktarToplami;
        }

        /// <summary>
        /// Sums Miktar, MiktarM2 or MiktarM3 of main products. An unknown unit gives 0, which
        /// MamuldenSarfMiktariniHesapla treats as no saved total.
        /// </summary>
        private double MamulMiktarToplamiAl(MamulMiktarHesaplamaBirimi birim)
        {
            switch (birim)
            {
                case MamulMiktarHesaplamaBirimi.StokBirimi:
                    return _uretimDTO.Mamuller.Where(x => x.Tur == MamulTuru.Mamul).Sum(x => x.Miktar);
                case MamulMiktarHesaplamaBirimi.M2:
                    return _uretimDTO.Mamuller.Where(x => x.Tur == MamulTuru.Mamul).Sum(x => x.MiktarM2);
                case MamulMiktarHesaplamaBirimi.M3:
                    return _uretimDTO.Mamuller.Where(x => x.Tur == MamulTuru.Mamul).Sum(x => x.MiktarM3);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Örtüştürmeli olarak mamullerden sarf miktarlarını hesaplar.
        /// </summary>
        /// <param name="haricSarfIdleri">Örtüştürmeli hesaplama dışında kalacak sarf id'leri</param>
        /// <returns>Yeni mamul miktar toplamının öncekine oranı</returns>
        public double MamuldenSarfMiktariniStokBirimindenHesapla(ICollection<int> haricSarfIdleri = null)
        {
            // The selector sums stock quantities. The setter is used only for by-products;
            // material rows always have their Miktar scaled, whatever the unit.
            return MamuldenSarfMiktariniHesapla(x => x.Miktar, (x, val) => x.Miktar = val, haricSarfIdleri);
        }

        /// <summary>
        /// Örtüştürmeli olarak mamullerden sarf miktarlarını hesaplar.
        /// </summary>
        /// <param name="haricSarfIdleri">Örtüştürmeli hesaplama dışında kalacak sarf id'leri</param>
        /// <returns>Yeni mamul miktar toplamının öncekine oranı</returns>
        public double MamuldenSarfMiktariniM2denHesapla(ICollection<int> haricSarfIdleri = null)
        {
            // Sums product areas for the ratio. By-products get a new MiktarM2 through the setter,
            // and their Miktar is not touched here.
            return MamuldenSarfMiktariniHesapla(x => x.MiktarM2, (x, val) => x.MiktarM2 = val, haricSarfIdleri);
        }

        /// <summary>
        /// Örtüştürmeli olarak mamullerden sarf miktarlarını hesaplar.
        /// </summary>
        /// <param name="haricSarfIdleri">Örtüştürmeli hesaplama dışında kalacak sarf id'leri</param>
        /// <returns>Yeni mamul miktar toplamının öncekine oranı</returns>
        public double MamuldenSarfMiktariniM3denHesapla(ICollection<int> haricSarfIdleri = null)
        {
            // Sums product volumes for the ratio. By-products get a new MiktarM3 through the
            // setter, and their Miktar is not touched here.
            return MamuldenSarfMiktariniHesapla(x => x.MiktarM3, (x, val) => x.MiktarM3 = val, haricSarfIdleri);
        }

        /// <summary>
        /// Scales material rows by new product total over the saved total, and then by-products.
        /// Rows with MasrafSabitMaliyet 1, rows with a markup and excluded ids keep their quantity.
        /// The saved total is not refreshed here, so repeated calls keep using the same old total
        /// until OncekiMamulMiktarToplaminiKaydet runs again. Returns the ratio.
        /// </summary>
        private double MamuldenSarfMiktariniHesapla(
            Func<UretimMamulDTO, double> miktarSecici,
            Action<UretimMamulDTO, double> ekMamulMiktarAtayici,
            ICollection<int> haricSarfIdleri)
        {
            var oncekiToplam = _oncekiMamulMiktarToplami;
            var yeniToplam = _uretimDTO.Mamuller.Where(x => x.Tur == MamulTuru.Mamul).Sum(miktarSecici);
            // Example: a saved total of 10 and a new total of 15 return 1.5. With nothing saved
            // the ratio is 1.
            var hareketAzaltisOrani = oncekiToplam == 0 ? 1 : yeniToplam / oncekiToplam;
            foreach (var sarf in _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                if (sarf.MasrafSabitMaliyet == 1) // Hareket Azaltım Atlanıyor
                    continue;
                // Markup lines are left to MarkupSatirlariniHesapla, so they are not scaled here.
                if (sarf.MarkUp != MarkupTuru.Yok) // Hareket Azaltım Atlanıyor
                    continue;
                // The exclusions are matched on the row's Id, not on its ERP material id.
                if (haricSarfIdleri != null && haricSarfIdleri.Contains(sarf.Id)) // Hareket Azaltım Atlanıyor
                    continue;

                // Example: old total 10, new total 15 and line quantity 4 give 6. With no previous
                // total the ratio is 1, so the line keeps its quantity.
                var yeniMiktar = oncekiToplam == 0 ?
                    sarf.Miktar :
                    (sarf.Miktar / oncekiToplam) * yeniToplam;

                // A zero result becomes 1, so a new total of 0 leaves every scaled row at 1 rather
                // than at 0.
                if (yeniMiktar == 0)
                    yeniMiktar = 1;

                sarf.Miktar = yeniMiktar;
                // SarfFireMiktariHesapla works by position, hence IndexOf. The waste quantity is
                // rebuilt from the unchanged rate, so waste scales with the row.
                SarfFireMiktariHesapla(_uretimDTO.Sarflar.IndexOf(sarf));
            }

            //Sadece bir önceki miktar 0'dan farklıysa ek mamullerde hareket azaltım yapıyoruz
            if (oncekiToplam != 0)
            {
                foreach (var ekMamul in _uretimDTO.Mamuller.Where(x => x.Tur == MamulTuru.EkMamul && !string.IsNullOrWhiteSpace(x.MamulKodu)))
                {
                    var eskiMiktar = miktarSecici(ekMamul);
                    // Example: old total 10, new total 5 and a by-product of 4 give 2. A new total
                    // of 0 gives 0 here.
                    var yeniMiktar = yeniToplam == 0 ? 0 : ((eskiMiktar / oncekiToplam) * yeniToplam);

                    // A by-product that had quantity is not rounded down to zero and is set to 1,
                    // while one that was already 0 stays 0.
                    if (yeniMiktar == 0 && eskiMiktar > 0)
                        yeniMiktar = 1;

                    ekMamulMiktarAtayici(ekMamul, yeniMiktar);
                }
            }

            return hareketAzaltisOrani;
        }

        /// <summary>
        /// Setting the quantity also recalculates area and volume, so MiktarM2 and MiktarM3 never
        /// lag behind Miktar.
        /// </summary>
        public void MamulMiktariDegistir(int index, double miktar)
        {
            var mamul = _uretimDTO.Mamuller[index];
            mamul.Miktar = miktar;
            MamulEnBoyYukseklikM2M3Ayarla(mamul);
        }

        /// <summary>
        /// The entered amount is net, and waste is added on top: 45 and 5 give Miktar 50. The rate
        /// is then rebuilt, here 10.
        /// </summary>
        public void SarfMiktariDegistir(int index, double sarfMiktari, double fireMiktari)
        {
            var sarf = _uretimDTO.Sarflar[index];
            sarf.FireMiktari = fireMiktari;
            sarf.Miktar = sarfMiktari + fireMiktari;
            SarfFireOraniHesapla(index);
        }

        /// <summary>
        /// Sets every product row, blank ones included, from all rows in the same unit id, expense
        /// rows too. A positive MiktarOran applies its share: rows of 40 and 60 with 30 give 30. A
        /// result of 0 or less becomes 1.
        /// </summary>
        public void SarftanMamulMiktarlariniHesapla()
        {
            for (var i = 0; i < _uretimDTO.Mamuller.Count; i++)
            {
                var mamul = _uretimDTO.Mamuller[i];
                var yeniMiktar = _uretimDTO.Sarflar.Where(s => s.BirimId == mamul.BirimId).Sum(s => s.Miktar);

                if (mamul.MiktarOran > 0)
                {
                    yeniMiktar *= mamul.MiktarOran.Value;
                    yeniMiktar /= 100;
                }
                MamulMiktariDegistir(i, yeniMiktar <= 0 ? 1 : yeniMiktar);
            }
        }

        /// <summary>
        /// Area is En times Boy times Miktar; volume also multiplies Yukseklik. Example: En 2, Boy
        /// 3, Miktar 4 give 24, and Yukseklik 0.5 gives 12.
        /// </summary>
        public void MamulEnBoyYukseklikM2M3Ayarla(UretimMamulDTO mamul)
        {
            mamul.MiktarM2 = mamul.En * mamul.Boy * mamul.Miktar;
            mamul.MiktarM3 = mamul.En * mamul.Boy * mamul.Yukseklik * mamul.Miktar;
        }

        /// <summary>
        /// Date used for cost queries, chosen by the MaliyetHesaplamaTarihi setting from the
        /// current time or one of the order's dates. A setting value outside these cases throws.
        /// </summary>
        public DateTime MaliyetAlmaTarihiAl()
        {
            var maliyetHesaplamaTarihi = _velnonix.SistemAyarlari.MaliyetHesaplamaTarihi;
            switch (maliyetHesaplamaTarihi)
            {
                case MaliyetHesaplamaTarihi.GununTarihi:
                    return DateTime.Now;

                case MaliyetHesaplamaTarihi.UretimKayitTarihi:
                    return _uretimDTO.KayitTarihi;

                case MaliyetHesaplamaTarihi.UretimBaslamaTarihi:
                    return _uretimDTO.BaslangicTarihi;

                case MaliyetHesaplamaTarihi.UretimBitisTarihi:
                    return _uretimDTO.BitisTarihi;

                case MaliyetHesaplamaTarihi.UretimTerminTarihi:
                    return _uretimDTO.TerminTarihi;

                default:
                    throw new Exception("Geçersiz MaliyetHesaplamaTarihi");
            }
        }

        /// <summary>
        /// Quantity base for splitting cost by quantity: all coded products, by-products included.
        /// When MamulOrtalamaMaliyetDagitEkMamulDahilEtme is on, by-products are taken out again.
        /// Example: main rows 6 and 4 with a by-product of 2 give 12, or 10 with the setting on.
        /// </summary>
        public double OrtalamaMaliyetDagitimiIcinMamulMiktarToplamiAl()
        {
            var mamulMiktarToplami = _uretimDTO.Mamuller.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu)).Sum(x => x.Miktar);

            if (_velnonix.SistemAyarlari.MamulOrtalamaMaliyetDagitEkMamulDahilEtme)
            {
                var ekMamulMiktarToplami = _uretimDTO.Mamuller.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu) && x.Tur == MamulTuru.EkMamul).Sum(x => x.Miktar);
                mamulMiktarToplami -= ekMamulMiktarToplami;
            }

            return mamulMiktarToplami;
        }

        /// <summary>
        /// Gives each coded product a share equal to its part of the base: 6 of 10 gives 60. A zero
        /// base leaves everything unchanged and skips the recalculation. Skipped by-products and
        /// blank rows keep the share they already had.
        /// </summary>
        public void OrtalamaMaliyetiSatirlaraDagit()
        {
            var mamulMiktarToplami = OrtalamaMaliyetDagitimiIcinMamulMiktarToplamiAl();

            if (mamulMiktarToplami == 0)
                return;

            foreach (var mamul in _uretimDTO.Mamuller.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu)))
            {
                if (_velnonix.SistemAyarlari.MamulOrtalamaMaliyetDagitEkMamulDahilEtme && mamul.Tur == MamulTuru.EkMamul)
                    continue;

                mamul.MaliyetDagitimOrani = (mamul.Miktar / mamulMiktarToplami) * 100;
            }

            SatirlariHesapla();
        }

        /// <summary>
        /// Needs a saved order with product movements, else it throws. Each saved product row takes
        /// its completed quantity from the production service. Saved rows that completed nothing
        /// are removed, and if no main product row is left a blank one is put at the top. Unsaved
        /// rows are not touched.
        /// </summary>
        public void UretimdenGirislereGuncelle()
        {
            if (_uretimDTO.Id == 0 || !_velnonix.IsEmriMalzemeHareketiDb.IsEmriMamulVeyaEkMamulMalzemeHareketiVarMi(_uretimDTO.Id))
                throw new VELNONIXException("Üretimden Girişte Bu Üretime Ait Bir Mamul Girişi Bulunmamaktadır");

            foreach (var item in _uretimDTO.Mamuller.Where(x => x.Id > 0))
                item.Miktar = _velnonix.ServiceContext.UretimService.MamulTamamlananMiktariAl(item.Id);

            _uretimDTO.Mamuller.RemoveAll(x => x.Id > 0 && x.Miktar == 0);

            if (_uretimDTO.Mamuller.All(x => x.Tur != MamulTuru.Mamul))
                _uretimDTO.Mamuller.Insert(0, new UretimMamulDTO { Tur = MamulTuru.Mamul });
        }

        /// <summary>
        /// Needs at least one consumption, use or waste movement, else it throws. Saved material
        /// rows take their completed quantity: semi-products as use, others as consumption. A zero
        /// result keeps the planned quantity.
        /// </summary>
        public bool UretimdenCikislaraGuncelle()
        {
            if (_uretimDTO.Id == 0 ||
                !(_velnonix.IsEmriMalzemeHareketiDb.IsEmriMalzemeHareketiVarMi(_uretimDTO.Id, ParcaliUretimTur.Sarf) ||
                  _velnonix.IsEmriMalzemeHareketiDb.IsEmriMalzemeHareketiVarMi(_uretimDTO.Id, ParcaliUretimTur.Tuketim) ||
                  _velnonix.IsEmriMalzemeHareketiDb.IsEmriMalzemeHareketiVarMi(_uretimDTO.Id, ParcaliUretimTur.Fire)))
            {
                throw new VELNONIXException("Üretimden Çıkışta Bu Üretime Ait Sarf, Fire ya da Tüketim Çıkışı Bulunmamaktadır");
            }

            foreach (var item in _uretimDTO.Sarflar.Where(x => x.Id > 0 && x.Tur == SarfTuru.Malzeme))
            {
                var tur = item.MalzemeTuru == MalzemeTuru.Yarimamul ? ParcaliUretimTur.Tuketim : ParcaliUretimTur.Sarf;
                var miktar = _velnonix.ServiceContext.UretimService.SarfTamamlananMiktariAl(item.Id, tur);

                if (miktar > 0)
                    item.Miktar = miktar;
            }

            var gunlukFireGirisDegistiMi = false;
            // Waste is read after the quantities are updated, so it is compared with the new
            // values. Waste above the quantity is rebuilt from the rate and reported through the
            // return value. Positive waste is taken as it is, with the rate derived: 5 on 50 gives
            // 10.
            foreach (var item in _uretimDTO.Sarflar.Where(x => x.Id > 0 && x.Tur == SarfTuru.Malzeme))
            {
                var fireMiktari = _velnonix.ServiceContext.UretimService.SarfTamamlananMiktariAl(item.Id, ParcaliUretimTur.Fire);

                if (fireMiktari > item.Miktar)
                {
                    gunlukFireGirisDegistiMi = true;
                    item.FireMiktari = item.Miktar * item.FireOrani / 100;
                }
                else if (fireMiktari > 0)
                {
                    item.FireMiktari = fireMiktari;
                    item.FireOrani = item.Miktar == 0 ? 0 : (fireMiktari / item.Miktar) * 100;
                }
            }

            return gunlukFireGirisDegistiMi;
        }

        /// <summary>
        /// Sets the first saved product row to the semi-product quantity used by the packaging
        /// orders. It throws when that sum is 0 or when no saved product row exists.
        /// </summary>
        public void PaketlemeMiktarinaGuncelle()
        {
            PaketlemeUretimEmirleriniAl(out var paketlemeMiktari);

            if (paketlemeMiktari == 0)
                throw new VELNONIXException("Üretime Ait, Paketlemeden Üretim Miktarları Bulunamadı");

            var mamul = _uretimDTO.Mamuller.FirstOrDefault(x => x.Id > 0);

            if (mamul == null)
                throw new VELNONIXException("Üretime Ait, Paketlemeden Üretim Miktarları Bulunamadı");

            mamul.Miktar = paketlemeMiktari;
        }

        #endregion HESAPLAMALAR

        /// <summary>
        /// Only stores the arguments. User settings and the recipe id set stay empty until
        /// BosSablonYukle, RecetedenYukle or UretimYukle runs.
        /// </summary>
        public UretimKayitManager(VELNONIXUnitOfWork velnonix, UretimDTO uretimDTO, int kullaniciId, short firmaNo, short donemNo)
        {
            _velnonix = velnonix;
            _uretimDTO = uretimDTO;
            _kullaniciId = kullaniciId;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
        }

        /// <summary>
        /// Replaces the product row at index with the chosen material. The duplicate check skips
        /// that row, so choosing again in the same row is allowed, and covers other product rows
        /// and material rows. The row keeps its Tur. The first row gets a 100 percent cost share
        /// and the others 0.
        /// </summary>
        public void MamulEkle(int index, Malzeme seciliMalzeme, string ambar)
        {
            if (AyniKodluMalzemeKontrolu(seciliMalzeme.Id, EkliMalzemeIdleriniAl(index)))
                throw new VELNONIXException("Seçilen Mamul Reçete Satırlarına Önceden Eklenmiştir. İptal Ediliyor.");

            var mamulSatir = _uretimDTO.Mamuller[index];
            // Unit multipliers of the material's base unit, copied into Carpan1 and Carpan2.
            var urun = _velnonix.ErpContext.GetFirmContext(_firmaNo).Services.Malzeme.MalzemeBirimCarpaniBul(seciliMalzeme.Id, seciliMalzeme.AnaBirimId);

            var mamul = new UretimMamulDTO
            {
                Tur = mamulSatir.Tur,
                MamulERPId = seciliMalzeme.Id,
                MamulKodu = seciliMalzeme.Kod,
                MamulAciklamasi = seciliMalzeme.Aciklama,
                MamulAciklamasi2 = seciliMalzeme.Aciklama2,
                MamulAciklamasi3 = seciliMalzeme.Aciklama3,
                BirimSetiId = seciliMalzeme.BirimSetiId,
                BirimId = seciliMalzeme.AnaBirimId,
                Birim = seciliMalzeme.AnaBirim,
                Miktar = MalzemeEklerkenMiktarAl(mamulSatir.Miktar, mamulSatir.MamulKodu),
                MalzemeIzlemeTuru = (MalzemeIzlemeTuru)seciliMalzeme.Izleme,
                MalzemeTuru = (MalzemeTuru)seciliMalzeme.Tur,
                VaryantKodu = string.Empty,
                VaryantAdi = string.Empty,
                EkAciklama = string.Empty,
                RotaTamamlamaZorunlulugu = _velnonix.SistemAyarlari.UretimSevkteRotaTamamlamaZorunlulugu,
                Ambar = ambar,
                MiktarOran = 0,
                PaketMiktari = 0,
                IslemSira = index + 1,
                Carpan1 = urun.Carpan1,
                Carpan2 = urun.Carpan2,
                MaliyetDagitimOrani = index == 0 ? 100 : 0,
                EkMaliyet = 0
            };

            // When export production is on, the order's export text is copied into the row's
            // movement special code.
            MalzemeEklerkenIhracatUretimAciklamasiAl(mamulDTO: mamul);

            _uretimDTO.Mamuller[index] = mamul;
        }

        /// <summary>
        /// The first chosen material replaces the row at index and the others are inserted after
        /// it. Duplicates are skipped and listed in an exception thrown after the others have been
        /// added. New rows start at unit cost 0 with the default cost type, so prices come from a
        /// later cost update. _receteMamulIdleri must be loaded.
        /// </summary>
        public void SarfEkle(int index, List<Malzeme> seciliMalzemeler, string ambar)
        {
            var ekliMalzemeIdleri = EkliMalzemeIdleriniAl(haricSarfIndex: index);
            var eklenemeyenler = new List<string>();

            for (int i = 0; i < seciliMalzemeler.Count; i++)
            {
                if (AyniKodluMalzemeKontrolu(seciliMalzemeler[i].Id, ekliMalzemeIdleri))
                {
                    eklenemeyenler.Add(seciliMalzemeler[i].Kod);
                    continue;
                }

                // The new id joins the checked set, so the same material chosen twice in one call
                // is also caught.
                ekliMalzemeIdleri.Add(seciliMalzemeler[i].Id);

                var sarfSatir = _uretimDTO.Sarflar[index];
                var urun = _velnonix.ErpContext.GetFirmContext(_firmaNo).Services.Malzeme.MalzemeBirimCarpaniBul(seciliMalzemeler[i].Id, seciliMalzemeler[i].AnaBirimId);

                var sarf = new UretimSarfDTO
                {
                    Tur = sarfSatir.Tur,
                    SiraNo = (short)(index + i + 1),
                    SarfERPId = seciliMalzemeler[i].Id,
                    SarfKodu = seciliMalzemeler[i].Kod,
                    SarfAciklamasi = seciliMalzemeler[i].Aciklama,
                    SarfAciklamasi2 = seciliMalzemeler[i].Aciklama2,
                    SarfAciklamasi3 = seciliMalzemeler[i].Aciklama3,
                    BirimSetiId = seciliMalzemeler[i].BirimSetiId,
                    Miktar = i == 0 ? MalzemeEklerkenMiktarAl(sarfSatir.Miktar, sarfSatir.SarfKodu) : 1,
                    MalzemeIzlemeTuru = (MalzemeIzlemeTuru)seciliMalzemeler[i].Izleme,
                    MalzemeTuru = (MalzemeTuru)seciliMalzemeler[i].Tur,
                    VaryantKodu = string.Empty,
                    VaryantAdi = string.Empty,
                    EkAciklama = string.Empty,
                    Ambar = ambar,
                    BirimMaliyet = 0,
                    BirimMaliyetDoviz = 0,
                    MaliyetDoviz = 0,
                    MaliyetTuru = _velnonix.SistemAyarlari.SarfMaliyetTuru,
                    MarkUp = MarkupTuru.Yok,
                    MarkUpOrani = 0,
                    DovizTuru = (short)_velnonix.SistemAyarlari.UretimDovizTuru,
                    PaketMiktari = 0,
                    Birim = seciliMalzemeler[i].AnaBirim,
                    BirimId = seciliMalzemeler[i].AnaBirimId,
                    Carpan1 = urun.Carpan1,
                    Carpan2 = urun.Carpan2,
                    MasrafCarpani = 1,
                    SevkiyatBilesenKontrol = _velnonix.SistemAyarlari.UretimDepoKontrolu != 0,
                    ReceteVarMi = _receteMamulIdleri.Contains(seciliMalzemeler[i].Id) ? "YM" : string.Empty
                };

                MalzemeEklerkenIhracatUretimAciklamasiAl(sarfDTO: sarf);

                // Skipped duplicates are taken off the insert position. Example: index 2 with A, a
                // duplicate B and C puts A at 2 and inserts C at 2 + 2 - 1 = 3.
                if (i == 0)
                    _uretimDTO.Sarflar[index] = sarf;
                else
                    _uretimDTO.Sarflar.Insert(index + i - eklenemeyenler.Count, sarf);
            }

            if (eklenemeyenler.Count > 0)
                throw new VELNONIXException("Seçilen Sarflardan Reçete Satırlarına Önceden Eklenenler Bulunmaktadır, Bu Sarflar Yeniden Eklenmeyecektir." + Environment.NewLine + string.Join(Environment.NewLine, eklenemeyenler));
        }

        /// <summary>
        /// Puts an expense in the row at index with quantity 1. Markup type and rate come from the
        /// expense definition, and the price comes later through MasrafTanimliFiyat. Unlike
        /// materials there is no duplicate check.
        /// </summary>
        public void MasrafEkle(int index, Masraf seciliMasraf)
        {
            var sarf = new UretimSarfDTO
            {
                Tur = _uretimDTO.Sarflar[index].Tur,
                SarfERPId = seciliMasraf.Id,
                SarfKodu = seciliMasraf.Kod,
                SarfAciklamasi = seciliMasraf.Aciklama,
                SarfAciklamasi2 = string.Empty,
                SarfAciklamasi3 = string.Empty,
                BirimSetiId = 0,
                Miktar = 1,
                MalzemeIzlemeTuru = MalzemeIzlemeTuru.IzlemeYapilmayacak,
                MalzemeTuru = default(MalzemeTuru),
                VaryantKodu = string.Empty,
                VaryantAdi = string.Empty,
                Ambar = string.Empty,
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

            _uretimDTO.Sarflar[index] = sarf;
        }

        /// <summary>
        /// Looks a product up by code among active materials, takes the first match and then goes
        /// through MamulEkle with its duplicate check. An unknown code throws.
        /// </summary>
        public void ManuelMamulTanimla(int mamulIndex, string malzemeKodu, string ambar)
        {
            var malzeme = _velnonix.ErpContext.GetFirmContext(_firmaNo).ITEMS.ViewBul(_donemNo, new MalzemeViewSayfaFiltre { Aktif = true, Kod = malzemeKodu }).Liste.FirstOrDefault();

            if (malzeme == null)
                throw new VELNONIXException("Bu koda sahip bir malzeme bulunamadı");

            MamulEkle(mamulIndex, malzeme, ambar);
        }

        /// <summary>
        /// Same lookup for a consumption row, sent to SarfEkle as a one-item list.
        /// </summary>
        public void ManuelSarfTanimla(int sarfIndex, string malzemeKodu, string ambar)
        {
            var malzeme = _velnonix.ErpContext.GetFirmContext(_firmaNo).ITEMS.ViewBul(_donemNo, new MalzemeViewSayfaFiltre { Aktif = true, Kod = malzemeKodu }).Liste.FirstOrDefault();

            if (malzeme == null)
                throw new VELNONIXException("Bu koda sahip bir malzeme bulunamadı");

            SarfEkle(sarfIndex, new List<Malzeme> { malzeme }, ambar);
        }

        /// <summary>
        /// Looks an expense up by code, first match, and fills the row through MasrafEkle. An
        /// unknown code throws.
        /// </summary>
        public void ManuelMasrafTanimla(int sarfIndex, string masrafKodu)
        {
            var masraf = _velnonix.MasrafDb.Bul(_firmaNo, new MasrafFiltre { Kod = masrafKodu }).FirstOrDefault();

            if (masraf == null)
                throw new VELNONIXException("Bu koda sahip bir masraf bulunamadı");

            MasrafEkle(sarfIndex, masraf);
        }

        /// <summary>
        /// Starts a new order. One new number fills the order, document, main and group numbers,
        /// and all four dates take the same moment. The product rows are padded to the user and
        /// system defaults, and the first must exist for its 100 percent share. It adds one blank
        /// material row and work orders from the route plan fetched with the argument 1, then loads
        /// the recipe ids.
        /// </summary>
        public void BosSablonYukle()
        {
            _kullaniciAyarlari = _velnonix.ServiceContext.AyarService.KullaniciAyarlariniAl(_kullaniciId);

            var now = DateTime.Now;
            var no = _velnonix.ServiceContext.UretimService.YeniUretimNoAl(_firmaNo);

            _uretimDTO.UretimNo = no;
            _uretimDTO.BelgeNo = no;
            _uretimDTO.AnaUretimNo = no;
            _uretimDTO.GrupNo = no;
            _uretimDTO.KayitTarihi = now;
            _uretimDTO.BaslangicTarihi = now;
            _uretimDTO.BitisTarihi = now;
            _uretimDTO.TerminTarihi = now;
            _uretimDTO.UretimIzlemeNo = _velnonix.ServiceContext.UretimService.UretimIzlemeNumarasiOlustur(_uretimDTO);
            _uretimDTO.CikisKontrolBirimi = UretimKontrolBirimi.Mamul;
            _uretimDTO.IhracatAciklamasi = _velnonix.ServiceContext.UretimKayitService.IhracatAciklamasiAl(_uretimDTO.IhracatYapiliyorMu.GetValueOrDefault(), _uretimDTO.UretimNo, _uretimDTO.SiparisNo);
            _uretimDTO.Mamuller = new List<UretimMamulDTO>();

            for (int i = 1; i <= _kullaniciAyarlari.VarsayilanMamulSatirAdedi; i++)
            {
                _uretimDTO.Mamuller.Add(new UretimMamulDTO());
            }
            for (int i = 1; i <= _velnonix.SistemAyarlari.EkMamulSatirAdedi; i++)
            {
                _uretimDTO.Mamuller.Add(new UretimMamulDTO { Tur = MamulTuru.EkMamul });
            }
            _uretimDTO.Mamuller.First().MaliyetDagitimOrani = 100;

            _uretimDTO.Sarflar = new List<UretimSarfDTO> { new UretimSarfDTO { Tur = SarfTuru.Malzeme } };
            _uretimDTO.IsEmirleri = new List<IsEmriDTO>();

            var rotalar = _velnonix.RotaPlaniDb.RotaPlaniSecViewBul(1);
            var isEmirleri = RotaPlaniMapper.RotaPlaniViewListToIsEmriDtoList(rotalar);
            UretimRotaPlaniYukle(isEmirleri);

            ReceteMamulIdleriniYukle();
        }

        /// <summary>
        /// Fills an unsaved order from a recipe; saved orders and a missing recipe id throw. The
        /// service fills the rows, and product rows are then padded to the defaults. A blank
        /// material row is added only when the recipe gave none.
        /// </summary>
        public void RecetedenYukle(int receteId)
        {
            if (_uretimDTO.Id > 0)
                throw new VELNONIXException("Kayıtlı üretimlerde reçete değiştirilemez");

            if (receteId <= 0)
                throw new VELNONIXException("Reçete seçilmedi");

            _velnonix.ServiceContext.ReceteUretimService.ReceteyiMevcutUretimeAktar(_uretimDTO, receteId, _kullaniciId, _donemNo);

            if (_kullaniciAyarlari == null)
                _kullaniciAyarlari = _velnonix.ServiceContext.AyarService.KullaniciAyarlariniAl(_kullaniciId);

            int mamulSayisi = _uretimDTO.Mamuller.Count(s => s.Tur == MamulTuru.Mamul);
            int mamulSayisiEkMamul = _uretimDTO.Mamuller.Count(s => s.Tur == MamulTuru.EkMamul);
            // Padding counts existing rows: a default of 3 with 1 row from the recipe adds 2. When
            // the recipe gives more, the loop does not run.
            for (int i = 1; i <= _kullaniciAyarlari.VarsayilanMamulSatirAdedi - mamulSayisi; i++)
            {
                _uretimDTO.Mamuller.Add(new UretimMamulDTO());
            }
            for (int i = 1; i <= _velnonix.SistemAyarlari.EkMamulSatirAdedi - mamulSayisiEkMamul; i++)
            {
                _uretimDTO.Mamuller.Add(new UretimMamulDTO { Tur = MamulTuru.EkMamul });
            }

            if (_uretimDTO.Sarflar.Count == 0)
                _uretimDTO.Sarflar.Add(new UretimSarfDTO { Tur = SarfTuru.Malzeme });

            ReceteMamulIdleriniYukle();
        }

        /// <summary>
        /// Copies the system defaults into a new order's header. The boolean
        /// SarftanMamulMiktariHesapla picks the calculation direction.
        /// </summary>
        public void ParametreBilgileriniAl()
        {
            var parametreler = _velnonix.SistemAyarlari;

            _uretimDTO.MiktarHesaplamaBirimi = parametreler.VarsayilanMamulMiktarHesaplamaBirimi;
            _uretimDTO.UretimTuru = parametreler.VarsayilanUretimTuru;
            _uretimDTO.MamulSarfHesaplamaYonu = parametreler.SarftanMamulMiktariHesapla ? MamulSarfHesaplamaYonu.SarftanMamulHesapla : MamulSarfHesaplamaYonu.MamuldenSarfHesapla;
            _uretimDTO.MamulSarfHesaplamaTuru = (int)parametreler.MamulSarfHesaplamaTuru;
            _uretimDTO.ParaBirimiTur = (short)parametreler.ParaBirimiSatirlar;
            _uretimDTO.IhracatYapiliyorMu = parametreler.IhracatUretimiYapilacakMi;
            _uretimDTO.PlanlamaDurumu = parametreler.UretimPlanlamaDurumu;
            _uretimDTO.DovizTuru = (short)parametreler.UretimDovizTuru;
        }

        /// <summary>
        /// Completes an order already in the DTO. User settings are loaded first because the row
        /// padding reads them, and UretimDtoBilgileriniAl also loads the recipe ids. Property sets,
        /// machines and lean slips load only for saved orders. Copy preparation runs last, on the
        /// filled DTO.
        /// </summary>
        public void UretimYukle()
        {
            _kullaniciAyarlari = _velnonix.ServiceContext.AyarService.KullaniciAyarlariniAl(_kullaniciId);

            BosMamulSatirlariniTamamla();
            UretimDtoBilgileriniAl(_uretimDTO);
            UretimOzellikSetiYukle();
            IsEmriMakineBilgileriniYukle();
            YalinUretimFisleriniYukle();

            if (_uretimDTO.Kopyala)
                _velnonix.ServiceContext.UretimKayitService.UretimiKopyalamayaHazirla(_uretimDTO, _firmaNo, _kullaniciId);
        }

        /// <summary>
        /// Reloads product and consumption rows of a saved order from the database. Unsaved orders,
        /// or a reload that returns nothing, leave the DTO as it is. The same content is written
        /// into karsilastirmaDto when one is given.
        /// </summary>
        public void UretimMamulVeSarfBilgileriniVeritabanindanYenile(UretimDTO karsilastirmaDto = null)
        {
            if (_uretimDTO.Id <= 0)
            {
                return;
            }

            var uretimDtoMamulSarf = _velnonix.ServiceContext.UretimKayitService
                .UretimDTOOlustur(new UretimOlusturmaBilgileri { Tur = UretimOlusturmaTuru.UretimDegistir, UretimId = _uretimDTO.Id });

            if (uretimDtoMamulSarf == null || uretimDtoMamulSarf.Id <= 0)
            {
                return;
            }

            _velnonix.ServiceContext.UretimKayitService.UretimDtoMamulVeSarfIceriginiAktar(_uretimDTO, uretimDtoMamulSarf);

            if (karsilastirmaDto != null)
            {
                _velnonix.ServiceContext.UretimKayitService.UretimDtoMamulVeSarfIceriginiAktar(karsilastirmaDto, uretimDtoMamulSarf);
            }

            YalinUretimFisleriniYukle();

            if (karsilastirmaDto != null)
            {
                // The comparison DTO gets its own deep copy of the lean slips, so later edits to
                // one list do not show in the other.
                karsilastirmaDto.YalinUretimFisleri = JsonObjectCloner.DeepCopy(_uretimDTO.YalinUretimFisleri);
            }

            if (_kullaniciAyarlari == null)
                _kullaniciAyarlari = _velnonix.ServiceContext.AyarService.KullaniciAyarlariniAl(_kullaniciId);

            BosMamulSatirlariniTamamla();
            UretimDtoBilgileriniAl(_uretimDTO);
        }

        /// <summary>
        /// Adds blank main and by-product rows until each kind reaches its default count. It never
        /// removes rows, and it needs _kullaniciAyarlari to be loaded already.
        /// </summary>
        private void BosMamulSatirlariniTamamla()
        {
            int mamulSayisi = _uretimDTO.Mamuller.Count(s => s.Tur == MamulTuru.Mamul);
            int mamulSayisiEkMamul = _uretimDTO.Mamuller.Count(s => s.Tur == MamulTuru.EkMamul);

            for (var i = 1; i <= _kullaniciAyarlari.VarsayilanMamulSatirAdedi - mamulSayisi; i++)
                _uretimDTO.Mamuller.Add(new UretimMamulDTO());

            for (var i = 1; i <= _velnonix.SistemAyarlari.EkMamulSatirAdedi - mamulSayisiEkMamul; i++)
                _uretimDTO.Mamuller.Add(new UretimMamulDTO { Tur = MamulTuru.EkMamul });
        }

        /// <summary>
        /// Replaces the order's work orders with the given ones, sorted by OperasyonSirasi. Display
        /// type and date come from the last existing work order, read before the list is cleared,
        /// else from the default and now. Ids are reset to 0, and durations come from the operation
        /// definition.
        /// </summary>
        public void UretimRotaPlaniYukle(List<IsEmriDTO> isEmirleriDTO)
        {
            IsEmriDTO sonIsEmriDTO = _uretimDTO.IsEmirleri.LastOrDefault();
            IsEmriIstasyondaGoruntulenmeTuru varsayilanGoruntulenmeTuru = VarsayilanIstasyondaGoruntulenmeTuruAl();
            IsEmriIstasyondaGoruntulenmeTuru ekranGoruntulenmeTuru = sonIsEmriDTO?.IstasyondaGoruntulenmeTuru ?? varsayilanGoruntulenmeTuru;

            DateTime ekranGoruntulenmeTarihi = sonIsEmriDTO != null && sonIsEmriDTO.IstasyondaGoruntulenmeTarihi != DateTime.MinValue
                ? sonIsEmriDTO.IstasyondaGoruntulenmeTarihi
                : DateTime.Now;

            _uretimDTO.IsEmirleri.Clear();

            if (isEmirleriDTO == null)
            {
                isEmirleriDTO = new List<IsEmriDTO>();
            }

            // Master lists are fetched once and passed into each row, so rows do not each query
            // them.
            var operasyonlar = _velnonix.OperasyonDb.Listele();
            var makineler = _velnonix.MakineDb.Listele();
            var operatorler = _velnonix.OperatorDb.Listele();
            var operasyonOperatorTanimlari = _velnonix.OperasyonOperatorDb.Listele();
            var istasyonOperatorTanimlari = _velnonix.IstasyonOperatorDb.Listele();

            foreach (var isEmriDTO in isEmirleriDTO.OrderBy(x => x.OperasyonSirasi))
            {
                var operasyon = operasyonlar.Find(x => x.Id == isEmriDTO.OperasyonId);

                isEmriDTO.Id = 0;
                isEmriDTO.Sure = operasyon.Sure.GetValueOrDefault() <= 0 ? 0 : operasyon.Sure.GetValueOrDefault();
                isEmriDTO.SureGun = operasyon.SureGun <= 0 ? 0 : operasyon.SureGun;
                isEmriDTO.SureSaat = operasyon.SureSaat <= 0 ? 0 : operasyon.SureSaat;
                // Negative durations become 0, and minutes become at least 1, so an operation with
                // no time still lasts one minute. Example: 0 days, 2 hours, 30 minutes end two and
                // a half hours after the start.
                isEmriDTO.SureDakika = operasyon.SureDakika <= 0 ? 1 : operasyon.SureDakika;
                isEmriDTO.SureSaniye = operasyon.SureSaniye <= 0 ? 0 : operasyon.SureSaniye;
                isEmriDTO.MiktarBagimlilikDurumAciklamasi = operasyon.MiktarBagimlilikDurumu.GetValueOrDefault() == 1 ? "Bağımlı" : "Bağımsız";
                isEmriDTO.TarifId = isEmriDTO.TarifId.GetValueOrDefault();
                isEmriDTO.TarifIcerik = isEmriDTO.TarifIcerik ?? string.Empty;
                isEmriDTO.IstasyondaGoruntulenmeTuru = ekranGoruntulenmeTuru;
                isEmriDTO.IstasyondaGoruntulenmeTarihi = ekranGoruntulenmeTarihi;
                isEmriDTO.BaslangicTarihi = DateTime.Now;
                isEmriDTO.BitisTarihi = isEmriDTO.BaslangicTarihi.Add(new TimeSpan(isEmriDTO.SureGun, isEmriDTO.SureSaat, isEmriDTO.SureDakika, isEmriDTO.SureSaniye));
                isEmriDTO.ExtraAciklama = string.Empty;

                IsEmriMakineleriniIstasyondanDoldur(isEmriDTO, makineler);
                IsEmriOperatorleriniTanimdanDoldur(isEmriDTO, operatorler, operasyonOperatorTanimlari, istasyonOperatorTanimlari);
            }

            // Descriptions are filled on the given list before it is added. The caller's objects
            // become the order's work orders, not copies.
            _velnonix.ServiceContext.UretimKayitService.IsEmirleriRotaSurecTuruAciklamalariniDoldur(isEmirleriDTO);
            _uretimDTO.IsEmirleri.AddRange(isEmirleriDTO);
        }

        /// <summary>
        /// Turns the system choice for showing orders on stations into the work order value:
        /// HemenGoruntulensin shows them and any other choice hides them.
        /// </summary>
        private IsEmriIstasyondaGoruntulenmeTuru VarsayilanIstasyondaGoruntulenmeTuruAl()
        {
            return _velnonix.SistemAyarlari.UretimIstasyonlardaGoruntulenmesiVarsayilanSecimi == UretimIstasyonlardaGoruntulenmesiVarsayilanSecimi.HemenGoruntulensin
                ? IsEmriIstasyondaGoruntulenmeTuru.Goruntulensin
                : IsEmriIstasyondaGoruntulenmeTuru.Goruntulenmesin;
        }

        /// <summary>
        /// Swaps two work orders and also their OperasyonSirasi, so the numbers stay in row order.
        /// Example: A at row 1 with 10 and B at row 2 with 20 end as B at row 1 with 10 and A at
        /// row 2 with 20. Negative indexes or a target past the end do nothing.
        /// </summary>
        public void IsEmriListesiSatirYerDegisimi(int seciliSatir, int hedefSatir)
        {
            if (seciliSatir < 0 || hedefSatir < 0 || hedefSatir > _uretimDTO.IsEmirleri.Count - 1)
                return;

            var isEmirleri = _uretimDTO.IsEmirleri;

            var operasyonSirasi = isEmirleri[seciliSatir].OperasyonSirasi;
            isEmirleri[seciliSatir].OperasyonSirasi = isEmirleri[hedefSatir].OperasyonSirasi;
            isEmirleri[hedefSatir].OperasyonSirasi = operasyonSirasi;

            (isEmirleri[seciliSatir], isEmirleri[hedefSatir]) = (isEmirleri[hedefSatir], isEmirleri[seciliSatir]);
        }

        /// <summary>
        /// Returns the first problem found, or an empty string when the order may be saved. It can
        /// change the order: a new or copied order whose number exists gets a fresh number and
        /// tracking number.
        /// </summary>
        public string KayitUyari()
        {
            if (_uretimDTO.Id == 0 || _uretimDTO.Kopyala)
            {
                var mamuller = _velnonix.UretimDb.Bul((int)_firmaNo, _donemNo, new UretimFiltre { UretimNo = _uretimDTO.UretimNo });

                if (mamuller.Count > 0)
                {
                    var no = _velnonix.ServiceContext.UretimService.YeniUretimNoAl(_firmaNo);
                    _uretimDTO.UretimNo = no;
                    _uretimDTO.BelgeNo = no;
                    _uretimDTO.AnaUretimNo = no;
                    _uretimDTO.GrupNo = no;
                    _uretimDTO.UretimIzlemeNo = _velnonix.ServiceContext.UretimService.UretimIzlemeNumarasiOlustur(_uretimDTO);

                    return "Aynı numaralı üretim emri zaten bulunmaktadır. Üretim numarası güncellendi.";
                }
            }

            if (string.IsNullOrWhiteSpace(_uretimDTO.Isyeri))
                return "İşyeri seçimi yapılmalıdır.";

            if (string.IsNullOrWhiteSpace(_uretimDTO.UretimAmbari) ||
                string.IsNullOrWhiteSpace(_uretimDTO.SarfFireAmbari))
                return "Ambar seçimleri yapılmalıdır.";

            if (_uretimDTO.Mamuller.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu)).Count() == 0)
                return "Mamul satırları boş bırakılamaz.";

            // Only main products must have a quantity; by-products may stay at 0.
            if (_uretimDTO.Mamuller.Any(x => !string.IsNullOrWhiteSpace(x.MamulKodu) && x.Miktar == 0 && x.Tur != MamulTuru.EkMamul))
                return "Sıfır miktarlı mamuller logoya işlenemez. Miktarların sıfırdan büyük olması gerekir.";

            if (_uretimDTO.Mamuller.Any(x => !string.IsNullOrWhiteSpace(x.MamulKodu) && string.IsNullOrWhiteSpace(x.Birim)))
                return "Birimi bulunamayan mamul satırları var.";

            // The shares must add up to 100, compared at decimal precision so floating-point
            // remainders pass, while a total like 99.999 from rounding fails.
            if ((decimal)_uretimDTO.Mamuller.Sum(x => x.MaliyetDagitimOrani) != 100)
                return "Maliyet dağıtım oranı düzenlenmelidir.";

            // The quantity share total is checked only in the from-consumption update mode and
            // only when some share is set, since a total of 0 means shares are not used.
            if (_uretimDTO.MamulSarfHesaplamaYonu == MamulSarfHesaplamaYonu.SarftanMamulHesapla
                && _uretimDTO.MamulSarfHesaplamaTuru == (int)MamulSarfHesaplamaTuru.Guncelle
                && _uretimDTO.Mamuller.Sum(x => x.MiktarOran) > 0
                && (decimal?)_uretimDTO.Mamuller.Sum(x => x.MiktarOran) != 100)
                return "Mamul Miktar Oranı Toplamı %100 Değil.";

            if (_uretimDTO.Sarflar.Where(x => !string.IsNullOrWhiteSpace(x.SarfKodu)).Count() == 0)
                return "Sarf satırları boş bırakılamaz.";

            if (_uretimDTO.Sarflar.Any(x => !string.IsNullOrWhiteSpace(x.SarfKodu) && x.Miktar == 0))
                return "Sıfır miktarlı hammaddeler logoya işlenemez. Miktarların sıfırdan büyük olması gerekir.";

            if (_uretimDTO.Sarflar.Any(x => x.Tur == SarfTuru.Malzeme && !string.IsNullOrWhiteSpace(x.SarfKodu) && string.IsNullOrWhiteSpace(x.Birim)))
                return "Birimi bulunamayan sarf satırları var.";

            // Products and material rows go to the unit service as one list to check whole-number
            // units; a non-empty warning stops the save.
            var birimUyarisi = _velnonix.ServiceContext.BirimService.BolunemezBirimMiktarUyarisiOlustur(_firmaNo, MamulVeSarfMalzemeleriniHareketDTOListesineDondur());

            if (!String.IsNullOrWhiteSpace(birimUyarisi))
                return birimUyarisi;

            // Expense rows need a counter account only when the setting posts expenses to an
            // accounting voucher.
            if (_uretimDTO.Sarflar.Any(x => x.Tur == SarfTuru.Masraf && !string.IsNullOrWhiteSpace(x.SarfKodu)) &&
                (_velnonix.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.MuhasebeMahsupFisineIslensin || _velnonix.SistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.SatirlaraDagitilsinVeMahsupFisineIslensin) &&
                string.IsNullOrWhiteSpace(_uretimDTO.MuhasebeKarsiHesapKodu))
            {
                return "Satırlardaki masrafların muhasebe fişlerine işlenebilmesi için karşı hesap planı seçiniz.";
            }

            // For a saved order whose document database is missing, the matching list entry is
            // marked unused and saved at once, and the note is added to the message.
            if (_uretimDTO.Id != 0 && !_velnonix.DosyaDb.DosyaVeritabaniVarMi(_uretimDTO.DosyaVeritabani))
            {
                var dosyaVt = _velnonix.DosyaVtDb.Listele().Find(x => x.VeritabaniAdi == _uretimDTO.DosyaVeritabani);
                var mesaj = "";

                if (dosyaVt != null)
                {
                    dosyaVt.Kullanimda = false;
                    _velnonix.DosyaVtDb.Guncelle(dosyaVt);
                    _velnonix.SaveChanges();
                    mesaj = Environment.NewLine + "Bulunamayan veritabanı, dosya veritabanları listesinde kullanım dışına alındı.";
                }

                return $"Üretime tanımlı olan '{_uretimDTO.DosyaVeritabani}' doküman veritabanı, veritabanlarında Bulunamadı.Detaylardan doküman veritabanı seçimi yapılmalı.{mesaj}";
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns a deep copy without blank product rows. The source DTO is not changed.
        /// </summary>
        public UretimDTO UretimDtoKlonla(UretimDTO kaynakUretim)
        {
            var kopyalanacakUretim = JsonObjectCloner.DeepCopy(kaynakUretim);

            kopyalanacakUretim.Mamuller.RemoveAll(x => x.MamulKodu == "" || x.MamulKodu == null);

            return kopyalanacakUretim;
        }

        #region PRIVATE METOTLAR

        /// <summary>
        /// When the setting allows repeated materials it always answers false; otherwise the id
        /// must not be in the given set.
        /// </summary>
        private bool AyniKodluMalzemeKontrolu(int malzemeId, HashSet<int> ekliMalzemeIdleri)
        {
            var ayniKodlularOlsunMu = _velnonix.SistemAyarlari.AyniKodluMalzemeTekrarEklenebilsin;
            if (ayniKodlularOlsunMu) return false;
            return ekliMalzemeIdleri.Contains(malzemeId);
        }

        /// <summary>
        /// Collects the ERP ids of product rows and material rows, leaving out the row at the given
        /// position in each list. The default -1 leaves out nothing.
        /// </summary>
        private HashSet<int> EkliMalzemeIdleriniAl(int haricMamulIndex = -1, int haricSarfIndex = -1)
        {
            var mamulIdleri = _uretimDTO.Mamuller.Where((mamul, sira) => sira != haricMamulIndex).Select(x => x.MamulERPId);
            var sarfIdleri = _uretimDTO.Sarflar.Where((sarf, sira) => sira != haricSarfIndex && sarf.Tur == SarfTuru.Malzeme).Select(x => x.SarfERPId);
            var ekliIdleri = mamulIdleri.Union(sarfIdleri);
            return new HashSet<int>(ekliIdleri);
        }

        /// <summary>
        /// Drops blank product and consumption rows and numbers the rest from 1 in list order, so
        /// three rows get 1, 2, 3 whatever gaps the grid had.
        /// </summary>
        public void UretimKayitOncesiDuzenleme()
        {
            _uretimDTO.Mamuller.RemoveAll(x => string.IsNullOrWhiteSpace(x.MamulKodu));
            _uretimDTO.Sarflar.RemoveAll(x => string.IsNullOrWhiteSpace(x.SarfKodu));

            var index = 1;
            foreach (var mamul in _uretimDTO.Mamuller)
            {
                mamul.IslemSira = index;
                index++;
            }

            index = 1;
            foreach (var sarf in _uretimDTO.Sarflar)
            {
                sarf.SiraNo = (short)index;
                index++;
            }
        }

        /// <summary>
        /// Returns the text form of the order's property set, or an empty string when none is
        /// attached.
        /// </summary>
        public string UretimOzellikAdiAl()
        {
            if (_uretimDTO.OzellikSeti == null)
            {
                return string.Empty;
            }

            return _velnonix.OzellikSetDb.IdIleBul(_uretimDTO.OzellikSeti.OzellikSetiId).ToString();
        }

        public void MamulOzellikEkle(int index, OzellikSetiKayitlari ozellikSeti, List<OzellikDegerKayitlari> ozellikDegerleri)
        {
            _uretimDTO.Mamuller[index].OzellikSeti = ozellikSeti;
            _uretimDTO.Mamuller[index].OzellikDegerleri = ozellikDegerleri;
        }

        /// <summary>
        /// Stores the set and values on the work order and saves them at once through the service.
        /// Null values become an empty list.
        /// </summary>
        public void IsEmriOzellikEkle(int index, OzellikSetiKayitlari ozellikSeti, List<OzellikDegerKayitlari> ozellikDegerleri)
        {
            var isEmri = _uretimDTO.IsEmirleri[index];
            isEmri.OzellikSeti = ozellikSeti;
            isEmri.OzellikDegerlerKayitlari = ozellikDegerleri ?? new List<OzellikDegerKayitlari>();

            _velnonix.ServiceContext.UretimKayitService.IsEmriOzellikleriniKaydet(isEmri, _uretimDTO.Id, _kullaniciId);
        }

        /// <summary>
        /// Summarises the cost types of coded material rows: none gives the system default, one
        /// gives that type, and several give SatirBazliMaliyetTuru.
        /// MaliyetleriGuncelle(SarfMaliyetTuru) does nothing for that last value.
        /// </summary>
        public SarfMaliyetTuru HammaddeMaliyetTuruAl()
        {
            var uygulananMaliyetTurleri = _uretimDTO.Sarflar
                .Where(x => x.Tur == SarfTuru.Malzeme && !string.IsNullOrWhiteSpace(x.SarfKodu))
                .Select(x => x.MaliyetTuru).Distinct().ToList();

            if (uygulananMaliyetTurleri.Count == 0)
            {
                return _velnonix.SistemAyarlari.SarfMaliyetTuru;
            }

            if (uygulananMaliyetTurleri.Count == 1)
            {
                return uygulananMaliyetTurleri.First();
            }

            return SarfMaliyetTuru.SatirBazliMaliyetTuru;
        }

        /// <summary>
        /// For saved orders, loads the property set and values of the order, of each product row
        /// and of each work order, each by its own Tur and record id.
        /// </summary>
        private void UretimOzellikSetiYukle()
        {
            if (_uretimDTO.Id == 0)
            {
                return;
            }

            var setFiltre = new OzellikSetiKayitlariFiltre
            {
                Modul = OzellikModul.Uretim,
                Tur = OzellikTurModul.Modul,
                KayitId = _uretimDTO.Id
            };

            _uretimDTO.OzellikSeti = _velnonix.OzellikSetiKayitlariDb.Bul(setFiltre).FirstOrDefault();

            var degerFilter = new OzellikDegerKayitlariFiltre
            {
                Modul = OzellikModul.Uretim,
                ModulKayitId = _uretimDTO.Id,
                KayitId = _uretimDTO.Id
            };

            _uretimDTO.OzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(degerFilter);

            foreach (var mamul in _uretimDTO.Mamuller)
            {
                var mamulSetFiltre = new OzellikSetiKayitlariFiltre
                {
                    Modul = OzellikModul.Uretim,
                    Tur = OzellikTurModul.Mamul,
                    KayitId = mamul.Id
                };

                mamul.OzellikSeti = _velnonix.OzellikSetiKayitlariDb.Bul(mamulSetFiltre).FirstOrDefault();

                var mamulDegerFilter = new OzellikDegerKayitlariFiltre
                {
                    Modul = OzellikModul.Uretim,
                    Tur = OzellikTurModul.Mamul,
                    KayitId = mamul.Id
                };

                mamul.OzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Listele(mamulDegerFilter);
            }

            foreach (var isEmri in _uretimDTO.IsEmirleri)
            {
                var isEmriSetFiltre = new OzellikSetiKayitlariFiltre
                {
                    Modul = OzellikModul.Uretim,
                    Tur = OzellikTurModul.Operasyon,
                    KayitId = isEmri.Id
                };

                isEmri.OzellikSeti = _velnonix.OzellikSetiKayitlariDb.Bul(isEmriSetFiltre).FirstOrDefault();

                var isEmriDegerFilter = new OzellikDegerKayitlariFiltre
                {
                    Modul = OzellikModul.Uretim,
                    Tur = OzellikTurModul.Operasyon,
                    KayitId = isEmri.Id
                };

                isEmri.OzellikDegerlerKayitlari = _velnonix.OzellikDegerKayitlariDb.Listele(isEmriDegerFilter);
            }
        }

        /// <summary>
        /// For saved orders, loads each work order's machines and builds their names from one
        /// master list.
        /// </summary>
        private void IsEmriMakineBilgileriniYukle()
        {
            if (_uretimDTO.Id == 0)
            {
                return;
            }

            var makineler = _velnonix.MakineDb.Listele();

            foreach (var isEmri in _uretimDTO.IsEmirleri)
            {
                isEmri.Makineler = _velnonix.IsEmriMakineDb.IsEmriIdIleBul(isEmri.Id);
                IsEmriMakineAdlariniAyarla(isEmri, makineler);
            }
        }

        /// <summary>
        /// Operator ids are filled from definitions only when blank, using the operation, station
        /// and time window; names are then built from the ids. The two definition lists may be
        /// null.
        /// </summary>
        private void IsEmriOperatorleriniTanimdanDoldur(IsEmriDTO isEmriDTO, List<Operator> operatorler, List<OperasyonOperator> operasyonOperatorTanimlari = null, List<IstasyonOperator> istasyonOperatorTanimlari = null)
        {
            if (string.IsNullOrWhiteSpace(isEmriDTO.OperatorIdleri))
            {
                isEmriDTO.OperatorIdleri = _velnonix.ServiceContext.OperasyonService.IsEmriOperatorTanimlariniAl(isEmriDTO.OperasyonId, isEmriDTO.IstasyonId, isEmriDTO.BaslangicTarihi, isEmriDTO.BitisTarihi, operasyonOperatorTanimlari, istasyonOperatorTanimlari);
            }

            isEmriDTO.OperatorAdi = _velnonix.OperatorDb.OperatorReferanslariniIsimlereCevir(isEmriDTO.OperatorIdleri, operatorler);
        }

        /// <summary>
        /// An empty machine list is filled from the station's machines; names are then rebuilt
        /// either way.
        /// </summary>
        private void IsEmriMakineleriniIstasyondanDoldur(IsEmriDTO isEmriDTO, List<Makine> makineler)
        {
            if (isEmriDTO.Makineler.Count == 0)
            {
                isEmriDTO.Makineler = _velnonix.ServiceContext.MakineService.IstasyonMakineleriniIsEmriMakinelerineDonustur(isEmriDTO.IstasyonId, isEmriDTO.Id);
            }

            IsEmriMakineAdlariniAyarla(isEmriDTO, makineler);
        }

        private void IsEmriMakineAdlariniAyarla(IsEmriDTO isEmriDTO, List<Makine> makineler = null)
        {
            isEmriDTO.MakinelerAdi = _velnonix.ServiceContext.MakineService.MakineAdlariniBirlestir(isEmriDTO.Makineler.Select(x => x.MakineId), makineler);
        }

        /// <summary>
        /// Loads the lean production slips of a saved order, without nulls. An empty result leaves
        /// the existing list in place.
        /// </summary>
        private void YalinUretimFisleriniYukle()
        {
            if (_uretimDTO.Id == 0)
            {
                return;
            }

            var fisler = _velnonix.ServiceContext.UretimFisService.YalinUretimFisleriniAl(_uretimDTO.Id, _uretimDTO.DonemNo)
                .Where(x => x != null)
                .ToList();

            if (fisler.Count <= 0)
            {
                return;
            }

            _uretimDTO.YalinUretimFisleri = fisler;
        }

        /// <summary>
        /// Fills display fields from ids. Cost centers are loaded once into a dictionary by
        /// LOGICALREF; a zero or unknown id leaves the code as is. Products get unit costs and the
        /// marker "MB" when they have component records. Material rows get special code, cost
        /// center, operation ids and the marker "YM".
        /// </summary>
        private void UretimDtoBilgileriniAl(UretimDTO uretimDTO)
        {
            var masrafMerkezleri = new Dictionary<int, LG_FFF_EMCENTER>();
            var masrafMerkezListesi = _velnonix.ErpContext.GetFirmContext(_firmaNo).EMCENTER.Bul(new MasrafMerkeziFiltre());

            if (masrafMerkezListesi.Count > 0)
            {
                masrafMerkezleri = masrafMerkezListesi.ToDictionary(x => x.LOGICALREF, x => x);
            }

            if (uretimDTO.MamulMasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(uretimDTO.MamulMasrafMerkeziId, out var mamulMasrafMerkezi))
            {
                uretimDTO.MamulMasrafMerkeziKod = mamulMasrafMerkezi.CODE;
            }

            if (uretimDTO.SarfMasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(uretimDTO.SarfMasrafMerkeziId, out var sarfMasrafMerkezi))
            {
                uretimDTO.SarfMasrafMerkeziKod = sarfMasrafMerkezi.CODE;
            }

            if (uretimDTO.MuhasebeMasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(uretimDTO.MuhasebeMasrafMerkeziId, out var muhasebeMasrafMerkezi))
            {
                uretimDTO.MuhasebeMasrafMerkeziKod = muhasebeMasrafMerkezi.CODE;
            }

            var mamullerinBilesenleri = _velnonix.UretimMamulBilesenDb.Bul(new UretimMamulBilesenFiltre
            {
                UretimMamulIdleri = uretimDTO.Mamuller.Where(x => x.Id > 0).Select(x => x.Id).ToList()
            });

            var bilesenOlanMamullerHashSet = new HashSet<int>(mamullerinBilesenleri.Select(x => x.UretimMamulId));

            foreach (var mamul in uretimDTO.Mamuller)
            {
                if (string.IsNullOrWhiteSpace(mamul.MamulKodu))
                {
                    continue;
                }

                if (mamul.MasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(mamul.MasrafMerkeziId, out var masrafMerkeziRow))
                {
                    mamul.MasrafMerkeziKod = masrafMerkeziRow.CODE;
                }

                // Unit costs are rebuilt from the stored totals; a zero quantity gives 0.
                mamul.BirimMaliyet = mamul.Miktar == 0 ? 0 : mamul.Maliyet / mamul.Miktar;
                mamul.BirimMaliyetDoviz = mamul.Miktar == 0 ? 0 : mamul.MaliyetDoviz / mamul.Miktar;

                if (bilesenOlanMamullerHashSet.Contains(mamul.Id))
                {
                    mamul.MamulBilesenVarMi = "MB";
                }
            }

            var sarfOperasyonListesi = _velnonix.SarfOperasyonTanimDb.Bul(SarfOperasyonTanimTur.Uretim, new SarfOperasyonTanimFiltre { KayitId = uretimDTO.Id });

            var hareketOzelKodlari = _velnonix.HareketOzelKoduDb.Listele().ToDictionary(x => x.Id, x => x);

            // The recipe ids are loaded here because the loop below reads them.
            ReceteMamulIdleriniYukle();

            foreach (var sarf in uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                if (sarf.HareketOzelKodId != null && sarf.HareketOzelKodId != 0 &&
                    hareketOzelKodlari.TryGetValue(sarf.HareketOzelKodId.GetValueOrDefault(), out var hareketOzelKodu))
                {
                    sarf.HareketOzelKodu = hareketOzelKodu.Kod;
                }

                if (sarf.MasrafMerkeziId != 0 && masrafMerkezleri.TryGetValue(sarf.MasrafMerkeziId, out var masrafMerkeziRow))
                {
                    sarf.MasrafMerkeziKod = masrafMerkeziRow.CODE;
                }

                if (sarfOperasyonListesi.Count > 0)
                {
                    UretimSarfOperasyonTanimlariniAl(sarfOperasyonListesi, sarf);
                }

                if (_receteMamulIdleri.Contains(sarf.SarfERPId))
                {
                    sarf.ReceteVarMi = "YM";
                }
            }
        }

        /// <summary>
        /// Reloads the ERP ids of all recipe products in the firm, with an empty filter.
        /// </summary>
        private void ReceteMamulIdleriniYukle()
        {
            _receteMamulIdleri = new HashSet<int>(_velnonix.ReceteMamulDb.Bul(_firmaNo, new ReceteMamulFiltre()).Select(x => x.MamulERPId));
        }

        /// <summary>
        /// Writes the row's operation ids joined by commas, such as "3,7". Rows without a
        /// definition keep their previous value.
        /// </summary>
        private void UretimSarfOperasyonTanimlariniAl(List<SarfOperasyonTanim> sarfOperasyonTanimlari, UretimSarfDTO sarf)
        {
            var operasyonlar = sarfOperasyonTanimlari.Where(x => x.SarfErpId == sarf.SarfERPId).ToList();

            if (operasyonlar.Count == 0)
            {
                return;
            }

            sarf.SarfOperasyonTanimlari = string.Join(",", operasyonlar.Select(x => x.OperasyonId));
        }

        /// <summary>
        /// Switches a product to a unit of its unit set and takes that unit's multipliers. An
        /// unknown unit throws. Missing multipliers become 1 and 1 and the warning is returned;
        /// otherwise the result is empty. Quantity and costs are not changed.
        /// </summary>
        public string MamulBirimSetiGuncelle(int index, string birim)
        {
            var erpContext = _velnonix.ErpContext.GetFirmContext(_firmaNo);

            var mamul = _uretimDTO.Mamuller[index];
            var birimRow = erpContext.UNITSETL.Bul(new BirimFiltre { BirimSetiId = mamul.BirimSetiId, Kod = birim }).FirstOrDefault();

            if (birimRow == null)
            {
                throw new VELNONIXException($"Malzemeye seçilen birim tanımı bulunamadı, İşlem iptal ediliyor. Malzeme Id : {mamul.MamulERPId}, " +
                    $"Birim Seti Id : {mamul.BirimSetiId}, Birim : {birim}");
            }

            var malzemeBirimCarpani = erpContext.Services.Malzeme.MalzemeBirimCarpaniBul(mamul.MamulERPId, birimRow.LOGICALREF);
            var uyari = string.Empty;

            if (malzemeBirimCarpani == null)
            {
                malzemeBirimCarpani = new MalzemeBirimCarpani
                {
                    Carpan1 = 1,
                    Carpan2 = 1
                };
                uyari = $"Malzemede bulunan önceki birimin çarpanı bulunamadı. Malzeme Id: {mamul.MamulERPId}, Birim Id: {birimRow.LOGICALREF}";
            }

            mamul.Birim = birim;
            mamul.BirimId = birimRow.LOGICALREF;
            mamul.Carpan1 = malzemeBirimCarpani.Carpan1;
            mamul.Carpan2 = malzemeBirimCarpani.Carpan2;

            return uyari;
        }

        /// <summary>
        /// Switches a consumption row's unit and converts its prices. Both units must exist in the
        /// row's unit set, else it throws. Missing multipliers become 1 and 1 with a warning each.
        /// Returns the warnings joined by new lines, or an empty string.
        /// </summary>
        public string SarfBirimSetiGuncelle(int index, string oncekiBirim, string yeniBirim)
        {
            var erpContext = _velnonix.ErpContext.GetFirmContext(_firmaNo);

            var sarf = _uretimDTO.Sarflar[index];

            var malzemeBirimleri = erpContext.UNITSETL.BirimSetiReferansiIleBul(sarf.BirimSetiId);

            var oncekiBirimRow = malzemeBirimleri.Find(x => x.CODE == oncekiBirim);
            var yeniBirimRow = malzemeBirimleri.Find(x => x.CODE == yeniBirim);

            if (oncekiBirimRow == null)
            {
                throw new VELNONIXException($"Malzemede önceden seçili olan birim tanımı bulunamadı, İşlem iptal ediliyor. Malzeme Id : {sarf.SarfERPId}, " +
                    $"Birim Seti Id : {sarf.BirimSetiId}, Birim : {oncekiBirim}");
            }

            if (yeniBirimRow == null)
            {
                throw new VELNONIXException($"Malzemeye seçilen birim tanımı bulunamadı, İşlem iptal ediliyor. Malzeme Id : {sarf.SarfERPId}, " +
                    $"Birim Seti Id : {sarf.BirimSetiId}, Birim : {yeniBirim}");
            }

            var malzemeService = erpContext.Services.Malzeme;

            var oncekiMalzemeBirimCarpani = malzemeService.MalzemeBirimCarpaniBul(sarf.SarfERPId, oncekiBirimRow.LOGICALREF);

            var yeniMalzemeBirimCarpani = malzemeService.MalzemeBirimCarpaniBul(sarf.SarfERPId, yeniBirimRow.LOGICALREF);

            var uyarilar = new List<string>();

            if (oncekiMalzemeBirimCarpani == null)
            {
                oncekiMalzemeBirimCarpani = new MalzemeBirimCarpani
                {
                    Carpan1 = 1,
                    Carpan2 = 1
                };

                uyarilar.Add($"Malzemede bulunan önceki birimin çarpanı bulunamadı. Malzeme Id: {sarf.SarfERPId}, Birim Id: {oncekiBirimRow.LOGICALREF}");
            }

            if (yeniMalzemeBirimCarpani == null)
            {
                yeniMalzemeBirimCarpani = new MalzemeBirimCarpani
                {
                    Carpan1 = 1,
                    Carpan2 = 1
                };

                uyarilar.Add($"Malzemeye seçilen yeni birimin çarpanı bulunamadı. Malzeme Id: {sarf.SarfERPId}, Birim Id: {yeniBirimRow.LOGICALREF}");
            }

            sarf.Birim = yeniBirim;
            sarf.BirimId = yeniBirimRow.LOGICALREF;
            sarf.Carpan1 = yeniMalzemeBirimCarpani.Carpan1;
            sarf.Carpan2 = yeniMalzemeBirimCarpani.Carpan2;

            var birimService = erpContext.Services.Birim;

            // Unit prices are converted from the old unit to the new one by the ERP unit service.
            // The quantity is not converted, and the costs are recalculated from it.
            sarf.BirimMaliyet = birimService.BirimFiyatHesapla(sarf.SarfERPId, sarf.BirimMaliyet.GetValueOrDefault(), oncekiBirimRow.LOGICALREF, yeniBirimRow.LOGICALREF);
            sarf.BirimMaliyetDoviz = birimService.BirimFiyatHesapla(sarf.SarfERPId, sarf.BirimMaliyetDoviz.GetValueOrDefault(), oncekiBirimRow.LOGICALREF, yeniBirimRow.LOGICALREF);

            sarf.Maliyet = sarf.BirimMaliyet * sarf.Miktar;
            sarf.MaliyetDoviz = sarf.BirimMaliyetDoviz * sarf.Miktar;

            return String.Join(Environment.NewLine, uyarilar);
        }

        /// <summary>
        /// Sets the project code on every saved order with the given main number in this firm and
        /// period, with one save at the end. The DTO in memory is not changed.
        /// </summary>
        public void AnaUretimNoAyniOlanUretimlerinProjeKodlariniGuncelle(string anaUretimNo, string projeKodu)
        {
            var filtre = new UretimFiltre
            {
                AnaUretimNo = anaUretimNo
            };
            var uretimler = _velnonix.UretimDb.Bul((int)_firmaNo, _donemNo, filtre);
            foreach (var uretim in uretimler)
            {
                uretim.ProjeKodu = projeKodu;
                _velnonix.UretimDb.Guncelle(uretim);
            }
            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Writes the export text into special code 1 or 2 of every row, blank and expense rows
        /// included. Other settings change nothing.
        /// </summary>
        public void IhracatUretimAciklamasiniMalzemelereAta(string ihracatAciklamasi)
        {
            var ihracatUretimSatirTanim = _velnonix.SistemAyarlari.IhracatUretimSatirTanim;

            foreach (var mamulDTO in _uretimDTO.Mamuller)
            {
                switch (ihracatUretimSatirTanim)
                {
                    case IhracatUretimSatirTanim.HareketOzelKod1:
                        mamulDTO.ERPHareketOzelKodu = ihracatAciklamasi;
                        break;

                    case IhracatUretimSatirTanim.HareketOzelKod2:
                        mamulDTO.ERPHareketOzelKodu2 = ihracatAciklamasi;
                        break;
                }
            }
            foreach (var sarfDTO in _uretimDTO.Sarflar)
            {
                switch (ihracatUretimSatirTanim)
                {
                    case IhracatUretimSatirTanim.HareketOzelKod1:
                        sarfDTO.ERPHareketOzelKodu = ihracatAciklamasi;
                        break;

                    case IhracatUretimSatirTanim.HareketOzelKod2:
                        sarfDTO.ERPHareketOzelKodu2 = ihracatAciklamasi;
                        break;
                }
            }
        }

        /// <summary>
        /// Used while adding rows: it does nothing when export production is off or no row is
        /// given, and a product row wins over a consumption row.
        /// </summary>
        private void MalzemeEklerkenIhracatUretimAciklamasiAl(UretimMamulDTO mamulDTO = null, UretimSarfDTO sarfDTO = null)
        {
            if (!_velnonix.SistemAyarlari.IhracatUretimiYapilacakMi || (mamulDTO == null && sarfDTO == null))
                return;

            switch (_velnonix.SistemAyarlari.IhracatUretimSatirTanim)
            {
                case IhracatUretimSatirTanim.HareketOzelKod1:
                    if (mamulDTO != null)
                        mamulDTO.ERPHareketOzelKodu = _uretimDTO.IhracatAciklamasi;
                    else
                        sarfDTO.ERPHareketOzelKodu = _uretimDTO.IhracatAciklamasi;
                    break;

                case IhracatUretimSatirTanim.HareketOzelKod2:
                    if (mamulDTO != null)
                        mamulDTO.ERPHareketOzelKodu2 = _uretimDTO.IhracatAciklamasi;
                    else
                        sarfDTO.ERPHareketOzelKodu2 = _uretimDTO.IhracatAciklamasi;
                    break;
            }
        }

        /// <summary>
        /// Both row kinds share IErpHareketOzelKod, so one path sets either code on either kind.
        /// </summary>
        public void ErpHareketOzelKoduAta(MalzemeKullanimTuru tur, bool hareketOzelKod1, int index, string kod)
        {
            IErpHareketOzelKod satir;

            if (tur == MalzemeKullanimTuru.Mamul)
                satir = _uretimDTO.Mamuller[index];
            else
                satir = _uretimDTO.Sarflar[index];

            if (hareketOzelKod1)
                satir.ERPHareketOzelKodu = kod;
            else
                satir.ERPHareketOzelKodu2 = kod;
        }

        public void SarfHareketOzelKodAta(HareketOzelKodu kod, int index)
        {
            _uretimDTO.Sarflar[index].HareketOzelKodId = kod.Id;
            _uretimDTO.Sarflar[index].HareketOzelKodu = kod.Kod;
        }

        /// <summary>
        /// Adds an operation after the last work order. With none yet, the route header comes from
        /// the first entry of the given route, with sequence 0, so the new order gets 1. Durations
        /// are copied as they are, without the limits UretimRotaPlaniYukle applies.
        /// </summary>
        public void IsEmriOperasyonEkle(int rotaId, Operasyon operasyon, Istasyon istasyon)
        {
            var sonIsEmriDTO = _uretimDTO.IsEmirleri.LastOrDefault();

            if (sonIsEmriDTO == null)
            {
                sonIsEmriDTO = RotaPlaniMapper.RotaPlaniViewListToIsEmriDtoList(_velnonix.RotaPlaniDb.RotaPlaniSecViewBul(rotaId)).FirstOrDefault();
                sonIsEmriDTO.OperasyonSirasi = 0;
            }

            var eklenecekIsEmri = new IsEmriDTO();
            eklenecekIsEmri.Id = 0;
            // Example: a last work order at sequence 4 gives the new one 5.
            eklenecekIsEmri.OperasyonSirasi = sonIsEmriDTO.OperasyonSirasi + 1;
            eklenecekIsEmri.RotaId = sonIsEmriDTO.RotaId;
            eklenecekIsEmri.RotaNo = sonIsEmriDTO.RotaNo;
            eklenecekIsEmri.RotaAdi = sonIsEmriDTO.RotaAdi;
            eklenecekIsEmri.OperasyonId = operasyon.Id;
            eklenecekIsEmri.OperasyonNo = operasyon.No;
            eklenecekIsEmri.OperasyonAdi = operasyon.Aciklama;
            eklenecekIsEmri.OperatorIdleri = operasyon.OperatorIdleri;
            eklenecekIsEmri.Sure = operasyon.Sure.GetValueOrDefault();
            eklenecekIsEmri.SureGun = operasyon.SureGun;
            eklenecekIsEmri.SureSaat = operasyon.SureSaat;
            eklenecekIsEmri.SureDakika = operasyon.SureDakika;
            eklenecekIsEmri.SureSaniye = operasyon.SureSaniye;
            eklenecekIsEmri.IstasyonId = istasyon.Id;
            eklenecekIsEmri.IstasyonNo = istasyon.No;
            eklenecekIsEmri.IstasyonAdi = istasyon.Aciklama;
            eklenecekIsEmri.MiktarBagimlilikDurumAciklamasi = operasyon.MiktarBagimlilikDurumu.GetValueOrDefault() == 1 ? "Bağımlı" : "Bağımsız";
            eklenecekIsEmri.TarifId = 0;
            eklenecekIsEmri.TarifIcerik = string.Empty;
            eklenecekIsEmri.IstasyondaGoruntulenmeTarihi = sonIsEmriDTO.IstasyondaGoruntulenmeTarihi == DateTime.MinValue ? DateTime.Now : sonIsEmriDTO.IstasyondaGoruntulenmeTarihi;
            eklenecekIsEmri.BaslangicTarihi = DateTime.Now;
            eklenecekIsEmri.BitisTarihi = eklenecekIsEmri.BaslangicTarihi.Add(new TimeSpan(eklenecekIsEmri.SureGun, eklenecekIsEmri.SureSaat, eklenecekIsEmri.SureDakika, eklenecekIsEmri.SureSaniye));
            eklenecekIsEmri.ExtraAciklama = string.Empty;
            eklenecekIsEmri.IstasyondaGoruntulenmeTuru = sonIsEmriDTO.IstasyondaGoruntulenmeTuru;

            // No definition lists are passed, so operators come only from the operation and
            // station.
            IsEmriMakineleriniIstasyondanDoldur(eklenecekIsEmri, _velnonix.MakineDb.Listele());
            IsEmriOperatorleriniTanimdanDoldur(eklenecekIsEmri, _velnonix.OperatorDb.Listele());

            var isEmirleriDTO = new List<IsEmriDTO> { eklenecekIsEmri };
            _velnonix.ServiceContext.UretimKayitService.IsEmirleriRotaSurecTuruAciklamalariniDoldur(isEmirleriDTO);

            _uretimDTO.IsEmirleri.Add(eklenecekIsEmri);
        }

        /// <summary>
        /// Changes only coded material rows; expense and blank rows keep their warehouse.
        /// </summary>
        public void SarfAmbarlariniGuncelle(string yeniAmbar)
        {
            var islemYapilacakSarflar = _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme && !string.IsNullOrWhiteSpace(x.SarfKodu));

            foreach (var sarf in islemYapilacakSarflar)
            {
                sarf.Ambar = yeniAmbar;
            }
        }

        /// <summary>
        /// Changes only coded product rows.
        /// </summary>
        public void MamulAmbarlariniGuncelle(string yeniAmbar)
        {
            var islemYapilacakMamuller = _uretimDTO.Mamuller.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu));

            foreach (var mamul in islemYapilacakMamuller)
            {
                mamul.Ambar = yeniAmbar;
            }
        }

        /// <summary>
        /// Machines without a work order id get the current one; the list then replaces the old one
        /// and names are rebuilt.
        /// </summary>
        public void MakineEkipmanListesiOlustur(int isEmriIndex, List<IsEmriMakine> yeniMakineler)
        {
            var isEmri = _uretimDTO.IsEmirleri[isEmriIndex];

            foreach (var yeniMakine in yeniMakineler)
            {
                if (yeniMakine.IsEmriId == 0)
                {
                    yeniMakine.IsEmriId = isEmri.Id;
                }
            }

            isEmri.Makineler = yeniMakineler;
            IsEmriMakineAdlariniAyarla(isEmri);
        }

        /// <summary>
        /// Loads and converts the planned production and fills its codes with the same method; this
        /// also reloads the recipe ids.
        /// </summary>
        public void PlanlananUretimBilgileriniAl(UretimDTO uretimDTO)
        {
            var planlananUretim = _velnonix.PlanlananUretimDb.UretimIdIleBul(uretimDTO.Id);

            uretimDTO.PlanlananUretim = _velnonix.ServiceContext.UretimKayitService.PlanlamaUretimModelUretimDtoModeleCevir(planlananUretim);

            UretimDtoBilgileriniAl(uretimDTO.PlanlananUretim);
        }

        #region Parçalı Üretim

        /// <summary>
        /// Flattens the rows for the unit check. It leaves out blank products and by-products with
        /// zero quantity, but keeps every material row, blank ones included.
        /// </summary>
        private IEnumerable<MalzemeHareketSatiriDTO> MamulVeSarfMalzemeleriniHareketDTOListesineDondur()
        {
            var mamuller = _uretimDTO.Mamuller
           .Where(m => !string.IsNullOrWhiteSpace(m.MamulKodu) && !(m.Tur == MamulTuru.EkMamul && m.Miktar == 0))
           .Select(mamul => new MalzemeHareketSatiriDTO
           {
               Kod = mamul.MamulKodu,
               BirimId = mamul.BirimId,
               Miktar = mamul.Miktar
           });

            var sarflar = _uretimDTO.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme)
                .Select(sarf => new MalzemeHareketSatiriDTO
                {
                    Kod = sarf.SarfKodu,
                    BirimId = sarf.BirimId,
                    Miktar = sarf.Miktar
                });

            return mamuller.Concat(sarflar);
        }

        private static double MalzemeEklerkenMiktarAl(double mevcutMiktar, string mevcutMalzemeKodu)
        {
            //Alt alta ekleme yapıyorsa [seçilen grid satırı dolu ise], miktarı aynen koruyor.
            if (!string.IsNullOrWhiteSpace(mevcutMalzemeKodu))
                return mevcutMiktar;

            return 1;
        }

        /// <summary>
        /// Unsaved orders pass. Otherwise the recipe id must be a number with variant definitions,
        /// one of them for the given product, or it throws.
        /// </summary>
        public void VaryantTanimKontrol(int mamulErpId)
        {
            if (_uretimDTO.Id == 0)
                return;

            if (string.IsNullOrWhiteSpace(_uretimDTO.ReceteId) ||
                !int.TryParse(_uretimDTO.ReceteId, out var receteId) ||
                _velnonix.VaryantliMalzemeTanimDb.ReceteIdIleBul(receteId).Count == 0)
            {
                throw new VELNONIXException("Üretime ait Varyantlı Malzeme Tanımı Bulunmamaktadır");
            }

            if (!_velnonix.VaryantliMalzemeTanimDb.ReceteIdIleBul(receteId).Any(x => x.MamulId == mamulErpId))
                throw new VELNONIXException("Seçili Mamule ait Varyantlı Malzeme Tanımı Bulunmamaktadır");
        }

        /// <summary>
        /// Finds the child order whose parent is this order and whose product code is the given
        /// consumption code. An unsaved order, a blank code or no match throws.
        /// </summary>
        public Uretim AltUretimEmriBul(string sarfKodu)
        {
            if (_uretimDTO.Id == 0)
                throw new VELNONIXException("Alt üretim bulunamadı");

            if (string.IsNullOrWhiteSpace(sarfKodu))
                throw new VELNONIXException("Malzeme satırı seçmelisiniz");

            var uretimFiltre = new UretimFiltre
            {
                UstUretimId = _uretimDTO.Id,
                MamulKodu = sarfKodu
            };
            var altUretim = _velnonix.UretimDb.Bul((int)_firmaNo, _donemNo, uretimFiltre).FirstOrDefault();

            if (altUretim == null)
                throw new VELNONIXException("Alt üretim bulunamadı");

            return altUretim;
        }

        /// <summary>
        /// Replaces all consumption rows with material input lines from the project's warehouse
        /// slips in the chosen warehouse. Each line uses manual costing at the slip price, and the
        /// foreign price comes from today's rate. Expense rows are dropped too. Five blank rows
        /// follow, then the full calculation.
        /// </summary>
        public void SarflariProjeKodunaGoreGuncelle(string projeKodu, string sarfAmbari)
        {
            if (string.IsNullOrWhiteSpace(projeKodu))
                throw new VELNONIXException("Proje Kodu Seçilmedi...");

            if (string.IsNullOrWhiteSpace(sarfAmbari) || !short.TryParse(sarfAmbari.Split(',')[0], out var ambarNo))
                throw new VELNONIXException("Sarf ambarı seçilmedi...");

            var erpContext = _velnonix.ErpContext.GetFirmContext(_firmaNo);
            var periodContext = erpContext.GetPeriodContext(_donemNo);

            var projectFilter = new ProjeFiltre
            {
                Kod = projeKodu
            };

            // Only a project whose CODE matches the given code, ignoring case, is used.
            var projeRow = erpContext.PROJECT.Bul(projectFilter).FirstOrDefault(x => string.Equals(x.CODE, projeKodu, StringComparison.OrdinalIgnoreCase));

            if (projeRow == null)
                throw new VELNONIXException("Proje Kodu Seçilmedi...");

            var ambarFisleriFiltre = new StokFisiFiltre
            {
                ProjeId = projeRow.LOGICALREF,
                Turler = new List<STFICHE_TRCODE>
                {
                    STFICHE_TRCODE.AmbarFisi
                }
            };

            var ambarFisleri = periodContext.STFICHE.Bul(ambarFisleriFiltre);

            if (ambarFisleri.Count == 0)
                throw new VELNONIXException("Uygun Ambar Fişi Bulunamadı.");

            var ambarFisSatirlariFiltre = new StokFisSatiriFiltre
            {
                StokFisiIdleri = ambarFisleri.Select(x => x.LOGICALREF).ToList(),
                FisTurleri = new List<StokFisSatirTurleri>
                {
                    StokFisSatirTurleri.AmbarFisi
                },
                SatirTurleri = new List<STLINE_LINETYPE>
                {
                    STLINE_LINETYPE.Malzeme
                },
                IOCODE = new List<IOCODE>
                {
                    IOCODE.Giris
                },
                Ambarlar = new List<short>
                {
                    ambarNo
                }
            };

            var ambarFisSatirlari = periodContext.STLINE.Bul(ambarFisSatirlariFiltre);

            if (ambarFisSatirlari.Count == 0)
                throw new VELNONIXException("Uygun Ambar Fişi Bulunamadı.");

            ReceteMamulIdleriniYukle();

            // The order's currency is used, or the system currency when the order has none.
            var dovizTuru = (CURTYPE)(_uretimDTO.DovizTuru ?? (short)_velnonix.SistemAyarlari.UretimDovizTuru);
            var dovizKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, DateTime.Now, dovizTuru);

            var sarfSatirlari = new List<UretimSarfDTO>();
            var siraNo = (short)0;

            foreach (var satir in ambarFisSatirlari)
            {
                var malzeme = erpContext.ITEMS.IdIleBul(satir.STOCKREF);

                // Lines whose item is not found are skipped without using a sequence number.
                if (malzeme == null)
                    continue;

                var birim = erpContext.UNITSETL.IdIleBul(satir.UOMREF);
                var birimCarpani = erpContext.Services.Malzeme.MalzemeBirimCarpaniBul(satir.STOCKREF, satir.UOMREF);
                var birimMaliyet = satir.PRICE;
                // Example: a price of 700 at a rate of 35 gives 20. A zero rate gives 0, and NaN
                // or infinity is also set to 0.
                var birimMaliyetDoviz = dovizKuru == 0 ? 0 : birimMaliyet / dovizKuru;

                if (double.IsNaN(birimMaliyetDoviz) || double.IsInfinity(birimMaliyetDoviz))
                    birimMaliyetDoviz = 0;

                siraNo++;

                sarfSatirlari.Add(new UretimSarfDTO
                {
                    Tur = SarfTuru.Malzeme,
                    SiraNo = siraNo,
                    SarfERPId = malzeme.LOGICALREF,
                    SarfKodu = malzeme.CODE,
                    SarfAciklamasi = malzeme.NAME,
                    SarfAciklamasi2 = malzeme.NAME3,
                    SarfAciklamasi3 = malzeme.NAME4,
                    BirimSetiId = satir.USREF,
                    BirimId = satir.UOMREF,
                    Birim = birim?.CODE ?? string.Empty,
                    Miktar = satir.AMOUNT,
                    FireOrani = 0,
                    FireMiktari = 0,
                    MalzemeIzlemeTuru = (MalzemeIzlemeTuru)malzeme.TRACKTYPE,
                    MalzemeTuru = (MalzemeTuru)malzeme.CARDTYPE,
                    VaryantKodu = string.Empty,
                    VaryantAdi = string.Empty,
                    EkAciklama = string.Empty,
                    Ambar = sarfAmbari,
                    MaliyetTuru = SarfMaliyetTuru.ManuelMaliyetlendirme,
                    BirimMaliyet = birimMaliyet,
                    BirimMaliyetDoviz = birimMaliyetDoviz,
                    Maliyet = satir.AMOUNT * birimMaliyet,
                    MaliyetDoviz = satir.AMOUNT * birimMaliyetDoviz,
                    MarkUp = MarkupTuru.Yok,
                    MarkUpOrani = 0,
                    DovizTuru = (short)dovizTuru,
                    DovizKuru = dovizKuru,
                    PaketMiktari = 0,
                    Carpan1 = birimCarpani?.Carpan1 ?? (satir.UINFO1 == 0 ? 1 : satir.UINFO1),
                    Carpan2 = birimCarpani?.Carpan2 ?? (satir.UINFO2 == 0 ? 1 : satir.UINFO2),
                    Uinfo1 = satir.UINFO1 == 0 ? 1 : satir.UINFO1,
                    Uinfo2 = satir.UINFO2 == 0 ? 1 : satir.UINFO2,
                    MasrafCarpani = 1,
                    SevkiyatBilesenKontrol = _velnonix.SistemAyarlari.UretimDepoKontrolu != 0,
                    ReceteVarMi = _receteMamulIdleri.Contains(malzeme.LOGICALREF) ? "YM" : string.Empty
                });
            }

            // When every line was skipped it throws, and the old rows stay in place.
            if (sarfSatirlari.Count == 0)
                throw new VELNONIXException("Uygun Ambar Fişi Bulunamadı.");

            for (int i = 1; i <= 5; i++)
            {
                sarfSatirlari.Add((new UretimSarfDTO { Tur = SarfTuru.Malzeme }));
            }

            _uretimDTO.Sarflar = sarfSatirlari;
            _uretimDTO.ProjeKodu = projeKodu;

            SatirlariHesapla();
        }

        /// <summary>
        /// Cost distribution rows of a saved order; unsaved orders get an empty list.
        /// </summary>
        public List<UretimMaliyetDagitimMasraf> MaliyetMuhasebesiSatirlariAl()
        {
            if (_uretimDTO.Id == 0)
                return new List<UretimMaliyetDagitimMasraf>();

            return _velnonix.MaliyetDagitimUretimMamulMasrafDb.UretimIdIleBulView(_uretimDTO.Id);
        }

        public List<UretimKayitErpFisiViewModel> ErpFisleriAl()
        {
            if (_uretimDTO.Id == 0)
                return new List<UretimKayitErpFisiViewModel>();

            return _velnonix.ServiceContext.UretimFisService.ErpFisleriniAl(_uretimDTO.Id);
        }

        public List<UretimKayitTedarikFisiViewModel> TedarikFisleriAl()
        {
            if (_uretimDTO.Id == 0)
                return new List<UretimKayitTedarikFisiViewModel>();

            return _velnonix.ServiceContext.UretimFisService.TedarikFisleriniAl(_uretimDTO.Id, _firmaNo, _donemNo);
        }

        /// <summary>
        /// Finds packaging child orders, leaving out this order. For each one it reads its first
        /// product and how much of this order's first product it consumes. paketlemeMiktari is the
        /// sum, so 30 and 20 give 50. Missing data returns an empty list and 0.
        /// </summary>
        public List<PaketlemeUretimEmirleriViewModel> PaketlemeUretimEmirleriniAl(out double paketlemeMiktari)
        {
            paketlemeMiktari = 0;

            if (_uretimDTO.Id == 0)
                return new List<PaketlemeUretimEmirleriViewModel>();

            var ilkMamul = _uretimDTO.Mamuller.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.MamulKodu));

            if (ilkMamul == null || ilkMamul.MamulERPId <= 0)
                return new List<PaketlemeUretimEmirleriViewModel>();

            var uretimlerFiltre = new UretimFiltre
            {
                UstUretimId = _uretimDTO.Id,
                UretimTuru = VarsayilanUretimTuru.Paketleme
            };

            var paketlemeUretimleri = _velnonix.UretimDb.Bul((int)_firmaNo, _donemNo, uretimlerFiltre).Where(x => x.Id != _uretimDTO.Id).ToList();

            if (paketlemeUretimleri.Count == 0)
                return new List<PaketlemeUretimEmirleriViewModel>();

            var paketlemeler = new List<PaketlemeUretimEmirleriViewModel>();

            foreach (var paketlemeUretim in paketlemeUretimleri)
            {
                var mamul = _velnonix.UretimMamulDb.UretimIdIleBul(paketlemeUretim.Id).FirstOrDefault();

                if (mamul == null)
                    continue;

                var yarimamulMiktari = _velnonix.UretimSarfDb.UretimIdIleBul(paketlemeUretim.Id)
                    .FirstOrDefault(x => x.Tur == SarfTuru.Malzeme && x.SarfERPId == ilkMamul.MamulERPId)?.Miktar ?? 0;

                int refNo;

                paketlemeler.Add(new PaketlemeUretimEmirleriViewModel
                {
                    UretimId = paketlemeUretim.Id,
                    UretimNo = paketlemeUretim.UretimNo,
                    ReceteReferansi = int.TryParse(paketlemeUretim.ReceteId, out refNo) ? refNo : 0,
                    MamulId = mamul.MamulERPId,
                    MamulKodu = mamul.MamulKodu,
                    MamulAciklama = mamul.MamulAciklamasi,
                    MamulMiktar = mamul.Miktar,
                    YariMamulMiktar = yarimamulMiktari,
                    UretimDurum = ((short)paketlemeUretim.Durum).ToString()
                });
            }

            paketlemeMiktari = paketlemeler.Sum(x => x.YariMamulMiktar);

            return paketlemeler;
        }

        #region Üretim Giriş Çıkış Sekmeleri

        /// <summary>
        /// Maps the tab tag to a movement type and header, then loads rows and the lookup. An
        /// unknown tag leaves the type at its default value and the header unset.
        /// </summary>
        public UretimKayitUretimGirisCikisSekmeYuklemeSonuc UretimGirisCikisSekmesiYukle(string sekmeTag)
        {
            var sonuc = new UretimKayitUretimGirisCikisSekmeYuklemeSonuc();

            switch (sekmeTag)
            {
                case "mamul":
                    sonuc.MalzemeTuru = (short)ParcaliUretimTur.Mamul;
                    sonuc.MamulKolonBasligi = "Mamul";
                    break;

                case "sarf":
                    sonuc.MalzemeTuru = (short)ParcaliUretimTur.Sarf;
                    sonuc.MamulKolonBasligi = "Sarf";
                    break;

                case "fire":
                    sonuc.MalzemeTuru = (short)ParcaliUretimTur.Fire;
                    sonuc.MamulKolonBasligi = "Fire";
                    break;

                case "tuketim":
                    sonuc.MalzemeTuru = (short)ParcaliUretimTur.Tuketim;
                    sonuc.MamulKolonBasligi = "Tüketim";
                    break;
            }

            sonuc.Satirlar = UretimKayitUretimdenGirisCikislariAl(sonuc.MalzemeTuru);
            sonuc.MamulLookUp = ParcaliUretimMalzemeLookUpListesiAl(sonuc.MalzemeTuru);

            // Sevk türü sadece Mamul Giriş sekmesinde değiştirilebilir. Diğer sekmelerde sevk türü girişi yapılmadığı için kapatıldı.
            sonuc.SevkTuruDuzenlenebilir = sekmeTag == "mamul" && sonuc.Satirlar.Count > 0;

            return sonuc;
        }

        /// <summary>
        /// Lists the recorded movements of one type for a saved order. Main and by-product requests
        /// both read product movements. User names and slip lines are fetched once per distinct id.
        /// A missing one gives an empty name or zero costs, and a default Tarih falls back to the
        /// creation day.
        /// </summary>
        public List<UretimKayitUretimGirisCikisViewModel> UretimKayitUretimdenGirisCikislariAl(short malzemeTur)
        {
            if (_uretimDTO.Id == 0)
                return new List<UretimKayitUretimGirisCikisViewModel>();

            if (malzemeTur != (short)ParcaliUretimTur.Mamul &&
                malzemeTur != (short)ParcaliUretimTur.EkMamul &&
                malzemeTur != (short)ParcaliUretimTur.Sarf &&
                malzemeTur != (short)ParcaliUretimTur.Fire &&
                malzemeTur != (short)ParcaliUretimTur.Tuketim)
            {
                return new List<UretimKayitUretimGirisCikisViewModel>();
            }

            var isEmriMalzemeHareketiFiltre = new IsEmriMalzemeHareketiFiltre
            {
                UretimId = _uretimDTO.Id
            };

            if (malzemeTur == (short)ParcaliUretimTur.Mamul || malzemeTur == (short)ParcaliUretimTur.EkMamul)
                isEmriMalzemeHareketiFiltre.Tur = ParcaliUretimTur.Mamul;
            else
                isEmriMalzemeHareketiFiltre.Tur = (ParcaliUretimTur)malzemeTur;

            var isEmriMalzemeHareketleri = _velnonix.IsEmriMalzemeHareketiDb.Bul(isEmriMalzemeHareketiFiltre);
            var kullaniciAdlari = isEmriMalzemeHareketleri.Select(x => x.OlusturanId).Distinct().ToList().Select(id => _velnonix.KullaniciDb.IdIleBul(id)).Where(x => x != null).ToDictionary(x => x.Id, x => x.KullaniciAdi);
            var uretimFisSatirlari = isEmriMalzemeHareketleri.Where(x => x.UretimFisSatirReferansi > 0).Select(x => x.UretimFisSatirReferansi.Value).Distinct().ToList().Select(id => _velnonix.UretimFisSatirDb.Bul(new UretimFisSatirFiltre { Id = id }).FirstOrDefault()).Where(x => x != null).ToDictionary(x => x.Id, x => x);
            var liste = new List<UretimKayitUretimGirisCikisViewModel>();

            foreach (var item in isEmriMalzemeHareketleri)
            {
                uretimFisSatirlari.TryGetValue(item.UretimFisSatirReferansi.GetValueOrDefault(), out var fisSatiri);
                kullaniciAdlari.TryGetValue(item.OlusturanId, out var kullaniciAdi);
                var olusturmaTarihi = item.OlusturmaTarihi;

                liste.Add(new UretimKayitUretimGirisCikisViewModel
                {
                    Id = item.Id,
                    Tarih = item.Tarih == default ? olusturmaTarihi.Date : item.Tarih.Date,
                    OlusturmaTarihi = olusturmaTarihi,
                    Miktar = item.Miktar,
                    RetMiktar = item.RetMiktar.GetValueOrDefault(),
                    RevizeMiktar = item.RevizeMiktar.GetValueOrDefault(),
                    RetTuru = item.RetTuru,
                    Aciklama = item.Aciklama,
                    OperasyonId = item.OperasyonId,
                    OperasyonSirasi = item.OperasyonSirasi,
                    IstasyonId = item.IstasyonId,
                    KayitId = item.KayitId,
                    IsEmriId = item.IsEmriId,
                    SevkEdilenMiktar = item.SevkEdilenMiktar.GetValueOrDefault(),
                    VardiyaAciklama = item.VardiyaAciklama,
                    BolumAdi = item.BolumAdi,
                    OperatorAdi = item.OperatorAdi,
                    MakineAdi = item.MakineAdi,
                    OlusturanKullanici = kullaniciAdi ?? string.Empty,
                    SevkTuru = item.SevkTuru,
                    ToplamMaliyet = fisSatiri?.ToplamMaliyet ?? 0,
                    ToplamMaliyetDoviz = fisSatiri?.ToplamMaliyetDoviz ?? 0,
                    BirimMaliyet = fisSatiri?.BirimMaliyet ?? 0,
                    BirimMaliyetDoviz = fisSatiri?.BirimMaliyetDoviz ?? 0
                });
            }

            return liste;
        }

        /// <summary>
        /// Updates only rows that already have an Id; rows without one are ignored. Completed
        /// quantities are refreshed and SaveChanges runs before the service updates the input and
        /// output balance state.
        /// </summary>
        public void ParcaliUretimKaydet(IEnumerable<UretimKayitUretimGirisCikisViewModel> satirlar)
        {
            if (_uretimDTO.Id == 0)
                return;

            foreach (var satir in satirlar.Where(x => x.Id > 0))
            {
                ParcaliUretimSatiriGuncelle(satir);
            }

            ParcaliUretimMamulTamamlananMiktarlariniGuncelle();
            _velnonix.SaveChanges();
            _velnonix.ServiceContext.IsEmriMalzemeHareketiService.UretimdenGirisCikisEsitlikDurumunuGuncelle(_uretimDTO.Id);
        }

        /// <summary>
        /// Deletes one movement; an unknown id does nothing. The same refresh, save and state
        /// update follow as in ParcaliUretimKaydet.
        /// </summary>
        public void ParcaliUretimSatiriSil(int id)
        {
            var hareket = _velnonix.IsEmriMalzemeHareketiDb.IdIleBul(id);

            if (hareket == null)
                return;

            _velnonix.IsEmriMalzemeHareketiDb.Sil(hareket);

            ParcaliUretimMamulTamamlananMiktarlariniGuncelle();
            _velnonix.SaveChanges();
            _velnonix.ServiceContext.IsEmriMalzemeHareketiService.UretimdenGirisCikisEsitlikDurumunuGuncelle(_uretimDTO.Id);
        }

        private static DateTime ParcaliUretimOlusturmaTarihiOlustur(UretimKayitUretimGirisCikisViewModel satir)
        {
            // .Date yaparsak timezone etkisiyle tarih 1 gün geri çekilebiliyor. Bence default tarih dışındaki taranihi bozmayalım.
            var satirTarihi = satir.Tarih ?? DateTime.Today;
            // Hour and minute come from OlusturmaTarihi, else from the row date, and seconds are
            // set to 0. Example: row day with 14:37:52 gives that day at 14:37:00.
            var olusturmaSaati = satir.OlusturmaTarihi.GetValueOrDefault(satirTarihi);

            return new DateTime(
                satirTarihi.Year,
                satirTarihi.Month,
                satirTarihi.Day,
                olusturmaSaati.Hour,
                olusturmaSaati.Minute,
                0);
        }

        /// <summary>
        /// Tarih and OlusturmaTarihi both get the combined value. A movement id not found is
        /// skipped.
        /// </summary>
        private void ParcaliUretimSatiriGuncelle(UretimKayitUretimGirisCikisViewModel satir)
        {
            var hareket = _velnonix.IsEmriMalzemeHareketiDb.IdIleBul(satir.Id);

            if (hareket == null)
                return;

            var olusturmaTarihi = ParcaliUretimOlusturmaTarihiOlustur(satir);

            hareket.Tarih = olusturmaTarihi;
            hareket.OlusturmaTarihi = olusturmaTarihi;
            hareket.Miktar = satir.Miktar;
            hareket.Aciklama = satir.Aciklama ?? string.Empty;
            hareket.IstasyonId = satir.IstasyonId;
            hareket.OperasyonId = satir.OperasyonId;
            hareket.KayitId = satir.KayitId;
            hareket.IsEmriId = satir.IsEmriId;
            hareket.OperasyonSirasi = satir.OperasyonSirasi;
            hareket.SevkTuru = satir.SevkTuru;

            _velnonix.IsEmriMalzemeHareketiDb.Guncelle(hareket);
        }

        /// <summary>
        /// Recomputes each saved product's completed quantity and percentage, such as 30 of 120
        /// giving 25, in both the DTO and the stored entity.
        /// </summary>
        private void ParcaliUretimMamulTamamlananMiktarlariniGuncelle()
        {
            foreach (var mamul in _uretimDTO.Mamuller.Where(x => x.Id > 0))
            {
                mamul.TamamlananMiktar = _velnonix.ServiceContext.UretimService.MamulTamamlananMiktariAl(mamul.Id);
                mamul.TamamlananOran = mamul.Miktar == 0 ? 0 : 100 * mamul.TamamlananMiktar / mamul.Miktar;

                var ent = _velnonix.UretimMamulDb.IdIleBul(mamul.Id);
                ent.TamamlananMiktar = mamul.TamamlananMiktar;
                ent.TamamlananOran = mamul.TamamlananOran;
                _velnonix.UretimMamulDb.Guncelle(ent);
            }
        }

        /// <summary>
        /// Type 0 lists saved products. Types 2, 3 and 4 list saved consumption rows: 2 without
        /// semi-products, 4 only semi-products, 3 all of them. Any other type gives an empty list.
        /// </summary>
        public List<ParcaliUretimLookUpViewModel> ParcaliUretimMalzemeLookUpListesiAl(short tur)
        {
            var liste = new List<ParcaliUretimLookUpViewModel>();

            if (tur == 0)
            {
                foreach (var mamul in _uretimDTO.Mamuller.Where(x => x.Id > 0 && !string.IsNullOrWhiteSpace(x.MamulKodu)))
                {
                    liste.Add(new ParcaliUretimLookUpViewModel
                    {
                        Value = mamul.Id,
                        Text = mamul.MamulKodu + " - " + mamul.MamulAciklamasi
                    });
                }
            }
            else if (tur == 2 || tur == 3 || tur == 4)
            {
                foreach (var sarf in _uretimDTO.Sarflar.Where(x => x.Id > 0 && !string.IsNullOrWhiteSpace(x.SarfKodu)))
                {
                    if (tur == 2 && sarf.MalzemeTuru == MalzemeTuru.Yarimamul)
                        continue;

                    if (tur == 4 && sarf.MalzemeTuru != MalzemeTuru.Yarimamul)
                        continue;

                    liste.Add(new ParcaliUretimLookUpViewModel
                    {
                        Value = sarf.Id,
                        Text = sarf.SarfKodu + " - " + sarf.SarfAciklamasi
                    });
                }
            }

            return liste;
        }

        /// <summary>
        /// Builds distinct operation and station lists from the work orders; for a repeated id the
        /// first name seen is kept.
        /// </summary>
        public (List<ParcaliUretimLookUpViewModel> IsEmriOperasyonlari, List<ParcaliUretimLookUpViewModel> IsEmriIstasyonlari) ParcaliUretimComboBoxVerileriniAl()
        {
            var operasyonListesi = new List<ParcaliUretimLookUpViewModel>();
            var istasyonListesi = new List<ParcaliUretimLookUpViewModel>();

            foreach (var isEmri in _uretimDTO.IsEmirleri)
            {
                if (operasyonListesi.All(x => x.Value != isEmri.OperasyonId))
                {
                    operasyonListesi.Add(new ParcaliUretimLookUpViewModel
                    {
                        Value = isEmri.OperasyonId,
                        Text = isEmri.OperasyonAdi
                    });
                }

                if (istasyonListesi.All(x => x.Value != isEmri.IstasyonId))
                {
                    istasyonListesi.Add(new ParcaliUretimLookUpViewModel
                    {
                        Value = isEmri.IstasyonId,
                        Text = isEmri.IstasyonAdi
                    });
                }
            }

            return (operasyonListesi, istasyonListesi);
        }

        #endregion Üretim Giriş Çıkış Sekmeleri

        #endregion Parçalı Üretim

        #endregion PRIVATE METOTLAR
    }
}
