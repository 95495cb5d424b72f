/*
 * Computes the cost figures of a recipe held in a ReceteDTO. Each consumption line gets its local,
 * foreign-currency and euro cost from exchange rates, and then the recipe totals and each
 * product's share are set. MaliyetleriHesapla runs the line pass. When any expense line exists, it
 * also applies markups to expense lines and runs the line pass again, so the totals include them.
 * Line cost prices can be fetched from the ERP material or expense cost services before a full
 * recalculation. Helper methods keep scrap amount and percentage, product quantity and ratio, and
 * area and volume in step, all by changing the recipe's fields.
 */
using SOLRETOR.Logo.Services;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Models;


namespace SOLRETOR.VELNONIX.Infrastructure.Managers
{
    public partial class ReceteHesaplamaManager
    {
        /// <summary>
        /// Recipe whose lines, products and totals every method reads and overwrites.
        /// </summary>
        private readonly ReceteDTO _receteDTO;
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly short _firmaNo;
        private readonly short _donemNo;

        /// <summary>
        /// The firm number is used for both rate and cost lookups; the period number is used only
        /// in the cost lookup data.
        /// </summary>
        public ReceteHesaplamaManager(VELNONIXUnitOfWork velnonix, ref ReceteDTO receteDTO, short firmaNo, short donemNo)
        {
            _receteDTO = receteDTO;
            _velnonix = velnonix;
            _firmaNo = firmaNo;
            _donemNo = donemNo;           
        }

        /// <summary>
        /// The line pass has to come first because markups are built from line costs. MarkupHesapla
        /// runs the line pass again itself, so a recipe with expense lines goes through it twice.
        /// </summary>
        public void MaliyetleriHesapla()
        {           
            MaliyetleriHesaplaSatirlar();

            if (_receteDTO.SarflarDTO.Any(x => x.Tur == SarfTuru.Masraf))
                MarkupHesapla();          
        }

        public void MaliyetleriHesaplaSatirlar()
        {
            double toplamEuroMaliyeti = 0;
            // Decimal places used for every rounding in the line pass.
            var kurHaneSayisa = _velnonix.SistemAyarlari.KurusHaneSayisi;

            // Lines with a blank code are skipped here and keep their old figures. The totals step
            // still sums them, because it filters only by line type.
            foreach (var sarf in _receteDTO.SarflarDTO.Where(x => !string.IsNullOrWhiteSpace(x.SarfKodu)).ToList())
            {
                // The rate date is today when the system setting is GununTarihi. Otherwise it is
                // the line's own date, or now if that date is null.
                var araCalismaBaslangicTarih = _velnonix.SistemAyarlari.DovizKuruTarihi == DovizKuruTarihi.GununTarihi ? DateTime.Now : sarf.DovizTarihi ?? DateTime.Now;

                sarf.DovizKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, araCalismaBaslangicTarih, (CURTYPE)sarf.DovizTuru);                
                var euroKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, araCalismaBaslangicTarih, CURTYPE.EUR);

                // The conversion direction follows the side the user enters. In local mode,
                // BirimMaliyet 30 at rate 3 gives a foreign unit cost of 10. In foreign mode, 10
                // at rate 3 gives a local unit cost of 30. A zero rate yields 0 in local mode, and
                // any other mode leaves both values as they are.
                switch ((ParaBirimiSatirlar)_receteDTO.ParaBirimiTur)
                {
                    case ParaBirimiSatirlar.YerelParaBirimi:
                        sarf.BirimMaliyetDoviz = sarf.DovizKuru == 0 ? 0 : Math.Round(sarf.BirimMaliyet / sarf.DovizKuru, kurHaneSayisa);
                        break;
                    case ParaBirimiSatirlar.DovizliParaBirimi:
                        sarf.BirimMaliyet = Math.Round((sarf.BirimMaliyetDoviz ?? 0) * sarf.DovizKuru, kurHaneSayisa);
                        break;
                }

                // Example: Miktar 4, BirimMaliyet 30 and MasrafCarpani 1.5 give a Maliyet of 180.
                sarf.Maliyet = Math.Round(sarf.Miktar * sarf.BirimMaliyet * sarf.MasrafCarpani, kurHaneSayisa);
                sarf.MaliyetDoviz = Math.Round(sarf.Miktar * (sarf.BirimMaliyetDoviz ?? 0) * sarf.MasrafCarpani, kurHaneSayisa);

                // The euro figure is rounded per unit and again after multiplying by quantity and
                // MasrafCarpani, like Maliyet.
                var maliyetEuro = euroKuru == 0 ? 0 : Math.Round(sarf.BirimMaliyet / euroKuru, kurHaneSayisa);

                maliyetEuro = Math.Round(sarf.Miktar * maliyetEuro * sarf.MasrafCarpani, kurHaneSayisa);

                toplamEuroMaliyeti += maliyetEuro;
            }
            // Totals must be set before products, because MamulMaliyetiHesapla spreads
            // MaliyetGenelToplam and MaliyetToplamDoviz.
            ToplamMaliyetVeDovizHesapla(toplamEuroMaliyeti);
            MamulMaliyetiHesapla();
        }

        private void ToplamMaliyetVeDovizHesapla(double toplamEuroMaliyeti)
        {
            _receteDTO.MaliyetMalzemeToplam = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Malzeme)
                .Sum(x => x.Maliyet);
            _receteDTO.MaliyetMasrafToplam = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Masraf)
                .Sum(x => x.Maliyet);
            _receteDTO.MaliyetGenelToplam = _receteDTO.MaliyetMalzemeToplam + _receteDTO.MaliyetMasrafToplam;

            // The foreign total counts only material lines, while the general total also includes
            // expenses, so expense costs raise the derived DovizKuru.
            _receteDTO.MaliyetToplamDoviz = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Malzeme)
                .Sum(x => x.MaliyetDoviz ?? 0);
            // The euro total comes from the line pass and covers lines of both types that have a
            // code.
            _receteDTO.MaliyetToplamEUR = toplamEuroMaliyeti;

            // These are effective rates for the whole recipe. Example: a general total of 600
            // against a foreign total of 150 gives 4. A zero denominator gives 0 rather than a
            // division error.
            _receteDTO.DovizKuru = _receteDTO.MaliyetToplamDoviz == 0 ? 0 : _receteDTO.MaliyetGenelToplam / _receteDTO.MaliyetToplamDoviz;
            _receteDTO.EuroKuru = _receteDTO.MaliyetToplamEUR == 0 ? 0 : _receteDTO.MaliyetGenelToplam / _receteDTO.MaliyetToplamEUR;
        }

        private void MamulMaliyetiHesapla()
        {
            var kurHaneSayisa = _velnonix.SistemAyarlari.KurusHaneSayisi;
            foreach (var satir in _receteDTO.MamullerDTO.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu)))
            {
                // MaliyetDagitimOrani is a percentage, and nothing here requires the ratios to add
                // up to 100. Example: 600 at 25 gives 150, and with Miktar 10 the unit cost is 15,
                // taken from the rounded line cost.
                double maliyet = (_receteDTO.MaliyetGenelToplam * satir.MaliyetDagitimOrani) / 100;
                double maliyetDoviz = (_receteDTO.MaliyetToplamDoviz * satir.MaliyetDagitimOrani) / 100;

                satir.Maliyet = Math.Round(maliyet, kurHaneSayisa);
                satir.MaliyetDoviz = Math.Round(maliyetDoviz, kurHaneSayisa);
                satir.BirimMaliyet = satir.Miktar == 0 ? 0 : Math.Round(satir.Maliyet / satir.Miktar, kurHaneSayisa);
                satir.BirimMaliyetDoviz = satir.Miktar == 0 ? 0 : Math.Round(satir.MaliyetDoviz / satir.Miktar, kurHaneSayisa);
            }
        }

        /// <summary>
        /// The markup base sums material lines. When MasraflariMarkubaDahilEt is set, it also adds
        /// expense lines without a markup. Lines that carry a markup are never part of the base, so
        /// one markup does not feed another.
        /// </summary>
        private void MarkupHesapla()
        {
            var toplamMalzemeBirimMaliyeti = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Malzeme)
                .Sum(x => x.BirimMaliyet);

            var toplamMalzemeMaliyeti = _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Malzeme)
                .Sum(x => x.Maliyet);

            if (_velnonix.SistemAyarlari.MasraflariMarkubaDahilEt)
            {
                toplamMalzemeBirimMaliyeti += _receteDTO.SarflarDTO
                    .Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp == MarkupTuru.Yok)
                    .Sum(x => x.BirimMaliyet);

                toplamMalzemeMaliyeti += _receteDTO.SarflarDTO
                    .Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp == MarkupTuru.Yok)
                    .Sum(x => x.Maliyet);
            }

            // A markup type not handled below leaves the unit cost unchanged, though the foreign
            // unit cost is still recomputed in foreign mode.
            foreach (var satir in _receteDTO.SarflarDTO
                .Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp != MarkupTuru.Yok))
            {
                switch (satir.MarkUp)
                {
                    // Birim takes a percentage of summed unit costs and keeps the line's own
                    // quantity, so the line cost scales with it. Example: unit costs summing to
                    // 200 at 15% gives 30 per unit.
                    case MarkupTuru.BirimMaliyet:
                        satir.BirimMaliyet = toplamMalzemeBirimMaliyeti * satir.MarkUpOrani.GetValueOrDefault() / 100;
                        break;
                    // Satir fixes quantity to 1 and takes a percentage of summed line costs, so
                    // the line cost is the markup itself.
                    case MarkupTuru.ToplamMaliyet:
                        satir.Miktar = 1;
                        satir.BirimMaliyet = toplamMalzemeMaliyeti * satir.MarkUpOrani.GetValueOrDefault() / 100;
                        break;
                    default:
                        break;
                }

                // In foreign-currency line mode the line pass derives BirimMaliyet from the
                // foreign unit cost, so that value follows the markup unit cost.
                if ((ParaBirimiSatirlar)_receteDTO.ParaBirimiTur == ParaBirimiSatirlar.DovizliParaBirimi)
                {
                    satir.BirimMaliyetDoviz = satir.DovizKuru == 0 ? 0 : satir.BirimMaliyet / satir.DovizKuru;
                }
            }
            // This recomputes the markup lines' costs, euro figures, totals and product shares. It
            // does not call MarkupHesapla again, so there is no loop.
            MaliyetleriHesaplaSatirlar();
        }

        /// <summary>
        /// The default SatirBazliMaliyetTuru makes each line use its own MaliyetTuru. Any other
        /// value overrides the cost type of every line.
        /// </summary>
        public void MaliyetleriERPMaliyetlerindenGuncelle(SarfMaliyetTuru maliyetTuru = SarfMaliyetTuru.SatirBazliMaliyetTuru)
        {
            // The counter moves for every line, including skipped ones, so it matches the line's
            // position in SarflarDTO.
            var satirSira = -1;
            
            foreach (var sarf in _receteDTO.SarflarDTO)
            {
                satirSira += 1;

                if (sarf.Tur != SarfTuru.Malzeme || string.IsNullOrWhiteSpace(sarf.SarfKodu))
                    continue;

                var kullanilacakMaliyetTuru = maliyetTuru == SarfMaliyetTuru.SatirBazliMaliyetTuru ? sarf.MaliyetTuru : maliyetTuru;
                // Passing false avoids a full recalculation per line; one recalculation runs after
                // the loop instead.
                MaliyetTuruneGoreSarfMaliyetiniGuncelle(satirSira, sarf, kullanilacakMaliyetTuru, false);
            }
            MaliyetleriHesapla();
        }

        /// <summary>
        /// A single-line update recalculates the whole recipe unless the caller passes false.
        /// </summary>
        public void MaliyetTuruneGoreSarfMaliyetiniGuncelle(int index, ReceteSarfDTO sarf, SarfMaliyetTuru maliyetTuru, bool maliyetHesapla = true)
        {
            var maliyetSonuc = MaliyetSonucAl(sarf, maliyetTuru);
            MaliyetSonucuSarfSatirinaAktar(index, maliyetSonuc, maliyetTuru);
            if (maliyetHesapla)
                MaliyetleriHesapla();
        }

        private MaliyetSonuc MaliyetSonucAl(ReceteSarfDTO sarf, SarfMaliyetTuru maliyetTuru)
        {
            var sonuc = new MaliyetSonuc();            
            // For material lines, the warehouse is the first entry of the comma-separated Ambar
            // list, parsed as a short. Int16.Parse throws if that entry is not a number in range.
            // Expense lines use 0.
            var ambar = sarf.Tur == SarfTuru.Malzeme ? Int16.Parse(sarf.Ambar.Split(',')[0]) : (short)0;            
            var maliyetBilgileri = new MaliyetAlmaBilgileri
            {
                MaliyetTuru = sarf.MaliyetTuru,
                FirmaNo = _firmaNo,
                DonemNo = _donemNo,
                AmbarNo = ambar,
                MalzemeId = sarf.SarfERPId,               
                BirimId = sarf.BirimId,
                Miktar = sarf.Miktar,
                AltReceteId = sarf.AltReceteId,
                Tarih = DateTime.Now
            };

            // Cost types without a case return the empty MaliyetSonuc created above. The
            // expense-price case asks the expense service using only the firm and the ERP id.
            switch (maliyetTuru)
            {
                case SarfMaliyetTuru.TanimliSatinalmaFiyati:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SatinalmaFiyatKartiMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.TanimliSatisFiyati:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SatisFiyatKartiMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.OrtalamaMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.OrtalamaMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatinAlmaMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.SonSatisMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatisMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyetiNet:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatinAlmaNetMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.SonSatisMaliyetiNet:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatisNetMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.SonUretimdenGirisMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonUretimdenGirisMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.ReceteBirimMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.ReceteMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.FifoMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.StokFifoMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.SonGirisMaliyeti:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonGirisMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.ERPMaliyeti: //ortalamayla aynı
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.OrtalamaMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.StoktaKalanlarinOrtalamasi:
                    sonuc = _velnonix.ServiceContext.MalzemeMaliyetService.StoktaKalanlarinOrtalamasiMaliyeti(maliyetBilgileri);
                    break;
                case SarfMaliyetTuru.MasrafTanimliFiyat:
                    sonuc = _velnonix.ServiceContext.MasrafService.TanimliMaliyetiAl(_firmaNo, sarf.SarfERPId);                    
                    break;
                default:                    
                    break;
            }
            return sonuc;
        }

        /// <summary>
        /// With yuzdeHesapla set, the percentage is derived from the amount: 5 of a quantity of 50
        /// gives 10. Otherwise the amount is derived from the percentage: 50 at 8 gives 4. A zero
        /// quantity clears the derived value, and in percentage mode it also clears the amount.
        /// </summary>
        public void SarfFireHesapla(int index, bool yuzdeHesapla)
        {
            var satir = _receteDTO.SarflarDTO[index];
            if (yuzdeHesapla)
            {
                satir.FireOrani = satir.Miktar == 0 ? 0 : (satir.FireMiktari / satir.Miktar) * 100;
                if (satir.Miktar == 0)
                    satir.FireMiktari = 0;
            }
            else
            {
                satir.FireMiktari = satir.Miktar == 0 ? 0 : satir.Miktar * (satir.FireOrani / 100);
            }
        }

        public void MamulMiktarOranHesapla(int index, bool oranHesapla)
        {
            var mamul = _receteDTO.MamullerDTO[index];
            // A zero ratio means the product is not ratio-driven, so neither direction is
            // computed; a missing ratio never overwrites the quantity.
            if (mamul.MiktarOran == 0 || (!oranHesapla && mamul.MiktarOran == null))
                return;

            // The base is the summed quantity of material lines in the same unit as the product.
            // Example: 200 of materials and a product quantity of 150 give a ratio of 75, and the
            // reverse direction gives 200 × 75 / 100 = 150.
            var recetedekiMalzemelerinMiktarToplamiBirimIdGore = _receteDTO.SarflarDTO
                    .Where(x => x.Tur == SarfTuru.Malzeme && x.BirimId == mamul.BirimId)
                    .Sum(x => x.Miktar);

            if (oranHesapla)
            {
                mamul.MiktarOran = recetedekiMalzemelerinMiktarToplamiBirimIdGore == 0 ? 0 : (mamul.Miktar / recetedekiMalzemelerinMiktarToplamiBirimIdGore) * 100;
            }
            else
            {
                mamul.Miktar = recetedekiMalzemelerinMiktarToplamiBirimIdGore == 0 ? 0 : (recetedekiMalzemelerinMiktarToplamiBirimIdGore * mamul.MiktarOran ?? 0) / 100;
            }
        }

        /// <summary>
        /// Area and volume scale with quantity. Example: En 2, Boy 3 and Miktar 5 give MiktarM2 30,
        /// and with Yukseklik 4, MiktarM3 is 120.
        /// </summary>
        public void MamulEnBoyYukseklikM2M3Ayarla(ReceteMamulDTO mamul)
        {
            mamul.MiktarM2 = mamul.En * mamul.Boy * mamul.Miktar;
            mamul.MiktarM3 = mamul.En * mamul.Boy * mamul.Yukseklik * mamul.Miktar;
        }
    }
}
