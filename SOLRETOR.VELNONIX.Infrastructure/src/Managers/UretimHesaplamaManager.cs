/*
 * Prices the consumption lines of one production document and spreads their total cost over its
 * products, changing the document's lines and totals in place. MaliyetleriHesapla runs the line
 * pass: exchange rates per line, local and foreign unit costs matched to the document's currency
 * mode, rounded line costs, then the totals, then each product's share. When expense lines exist,
 * the markup step sets the markup lines' unit costs from the material costs just computed and runs
 * the line pass again. Cost lookups fetch a line's unit cost by cost type from the unit of work's
 * services and usually end with a full recalculation. The other public methods keep quantities in
 * step: waste amount and rate, product ratios, material quantities scaled to product totals, and
 * area and volume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.Logo.Services;

namespace SOLRETOR.VELNONIX.Infrastructure.Managers
{
    public partial class UretimHesaplamaManager
    {
        private readonly UretimDTO _uretimDTO;
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly short _firmaNo;
        private readonly short _donemNo;

        /// <summary>
        /// Holds the unit of work for system settings and services; the firm number goes to every
        /// rate and cost lookup, and the period number only to the cost lookup data.
        /// </summary>
        public UretimHesaplamaManager(VELNONIXUnitOfWork velnonix, ref UretimDTO uretimDTO, short firmaNo, short donemNo)
        {
            _uretimDTO = uretimDTO;
            _velnonix = velnonix;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
        }

        /// <summary>
        /// Markup must follow the first line pass because it reads the material costs that pass
        /// writes; it then reruns the line pass itself, so totals include the markup lines.
        /// </summary>
        public void MaliyetleriHesapla()
        {
            MaliyetleriHesaplaSatirlar();

            // Any expense line triggers the markup step, even when none of them has a markup; the
            // line pass then simply runs a second time.
            if (_uretimDTO.SarflarDTO.Any(x => x.Tur == SarfTuru.Masraf))
            {
                MarkupHesapla();
            }
        }

        /// <summary>
        /// Only lines with a code are priced. Lines with a blank code keep their old Maliyet, yet
        /// the totals still add them, because the sums in ToplamMaliyetVeDovizHesapla do not filter
        /// on code.
        /// </summary>
        private void MaliyetleriHesaplaSatirlar()
        {
            double toplamEuroMaliyeti = 0;
            // Every rounding in this pass uses this digit count, and rounding happens at each step
            // rather than once at the end.
            int kurusHaneSayisi = _velnonix.SistemAyarlari.KurusHaneSayisi;

            foreach (var sarf in _uretimDTO.SarflarDTO.Where(x => !string.IsNullOrWhiteSpace(x.SarfKodu)).ToList())
            {
                // Only the production-date setting uses the line's own rate date, and falls back
                // to now when that date is null; every other setting uses now.
                DateTime tarih = _velnonix.SistemAyarlari.DovizKuruTarihi != ApplicationCore.Configuration.DovizKuruTarihi.UretimTarihi ? DateTime.Now : sarf.DovizTarihi ?? DateTime.Now;
                // DovizTuru.Value throws InvalidOperationException for a line whose currency type
                // is null.
                sarf.DovizKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, tarih, (Logo.Models.CURTYPE)sarf.DovizTuru.Value);
                double euroKuru = _velnonix.ServiceContext.MalzemeMaliyetService.DovizKuruAl(_firmaNo, tarih, CURTYPE.EUR);

                // Local mode derives the foreign unit cost from the local one, foreign mode does
                // the reverse, and the mode that keeps both leaves both as entered.
                switch (_uretimDTO.ParaBirimiTur)
                {
                    //Sarf Satırları TL
                    case ParaBirimiSatirlar.YerelParaBirimi:
                        // For example, a unit cost of 120 at a rate of 32 gives 3.75; a zero rate
                        // gives 0 instead of dividing.
                        sarf.BirimMaliyetDoviz = sarf.DovizKuru == 0 ? 0 : Math.Round(sarf.BirimMaliyet.GetValueOrDefault() / sarf.DovizKuru, kurusHaneSayisi);
                        break;
                    //Sarf Satırları Döviz
                    case ParaBirimiSatirlar.DovizliParaBirimi:
                        // For example, a foreign unit cost of 2.5 at a rate of 40 gives 100.
                        sarf.BirimMaliyet = Math.Round(sarf.BirimMaliyetDoviz.GetValueOrDefault() * sarf.DovizKuru, kurusHaneSayisi);
                        break;
                    case ParaBirimiSatirlar.TL_Dövizİ_Aynı_Anda:
                    default:
                        break;
                }

                // For example, quantity 4, unit cost 3.75 and multiplier 1 give a line cost of 15;
                // a null unit cost counts as 0.
                sarf.Maliyet = Math.Round(sarf.Miktar * sarf.BirimMaliyet.GetValueOrDefault() * sarf.MasrafCarpani, kurusHaneSayisi);
                sarf.MaliyetDoviz = Math.Round(sarf.Miktar * sarf.BirimMaliyetDoviz.GetValueOrDefault() * sarf.MasrafCarpani, kurusHaneSayisi);

                // The unit cost is rounded to EUR first, then multiplied by quantity and the expense
                // multiplier. So the EUR total can differ slightly from Maliyet divided by the EUR rate.
                double tpKuru = (euroKuru == 0) ? 0 : Math.Round(sarf.BirimMaliyet.GetValueOrDefault() / euroKuru, kurusHaneSayisi);
                double euroMaliyeti = Math.Round(sarf.Miktar * tpKuru * sarf.MasrafCarpani, kurusHaneSayisi);
                toplamEuroMaliyeti += euroMaliyeti;
            }

            // Totals must be computed after every line is priced, and the product shares after the
            // totals, because MamulMaliyetiHesapla reads them.
            ToplamMaliyetVeDovizHesapla(toplamEuroMaliyeti);

            MamulMaliyetiHesapla();
        }

        /// <summary>
        /// Writes the material, expense and grand totals plus the effective rates for the whole
        /// document.
        /// </summary>
        private void ToplamMaliyetVeDovizHesapla(double toplamEuroMaliyeti)
        {
            //Maliyetler
            _uretimDTO.MaliyetMalzemeToplam = _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Maliyet);
            _uretimDTO.MaliyetMasrafToplam = _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Masraf).Sum(x => x.Maliyet);
            // Summed from main products only; it is not added to the grand total and is not spread
            // over products.
            _uretimDTO.EkMaliyetToplam = _uretimDTO.MamullerDTO.Where(x => x.Tur == MamulTuru.Mamul).Sum(x => x.EkMaliyet.GetValueOrDefault());

            // The grand total covers material and expense lines, while the foreign total below
            // covers only material lines.
            _uretimDTO.MaliyetGenelToplam = _uretimDTO.MaliyetMalzemeToplam + _uretimDTO.MaliyetMasrafToplam;

            _uretimDTO.MaliyetToplamDoviz = _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.MaliyetDoviz.GetValueOrDefault());
            _uretimDTO.MaliyetToplamEURO = toplamEuroMaliyeti;

            //Belgede Seçilen Maliyet ve Döviz Toplamı
            _uretimDTO.DovizKuru = _uretimDTO.MaliyetToplamDoviz == 0 ? 0 : _uretimDTO.MaliyetGenelToplam / _uretimDTO.MaliyetToplamDoviz;
            // Effective EUR rate: for example, a grand total of 1200 against an EUR total of 30
            // gives 40; a zero or null EUR total gives 0.
            _uretimDTO.EuroKuru = _uretimDTO.MaliyetToplamEURO.GetValueOrDefault() != 0 ? _uretimDTO.MaliyetGenelToplam.GetValueOrDefault() / _uretimDTO.MaliyetToplamEURO.GetValueOrDefault() : 0;
        }

        /// <summary>
        /// Spreads the grand and foreign totals over products with a code by their percentage
        /// share. For example, 1200 at 25 percent gives 300, and with quantity 4 a unit cost of 75.
        /// The shares are not checked to add up to 100.
        /// </summary>
        private void MamulMaliyetiHesapla()
        {
            int kurusHaneSayisi = _velnonix.SistemAyarlari.KurusHaneSayisi;

            foreach (var mamul in _uretimDTO.MamullerDTO.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu)))
            {

                // A null share makes the product null, which becomes 0 through GetValueOrDefault
                // below.
                double? maliyet = (_uretimDTO.MaliyetGenelToplam * mamul.MaliyetDagitimOrani) / 100;
                double? maliyetDoviz = (_uretimDTO.MaliyetToplamDoviz * mamul.MaliyetDagitimOrani) / 100;

                mamul.Maliyet = Math.Round(maliyet.GetValueOrDefault(), kurusHaneSayisi);
                mamul.MaliyetDoviz = Math.Round(maliyetDoviz.GetValueOrDefault(), kurusHaneSayisi);
                mamul.BirimMaliyet = mamul.Miktar == 0 ? 0 : Math.Round(mamul.Maliyet / mamul.Miktar, kurusHaneSayisi);
                mamul.BirimMaliyetDoviz = mamul.Miktar == 0 ? 0 : Math.Round(mamul.MaliyetDoviz / mamul.Miktar, kurusHaneSayisi);
            }
        }

        /// <summary>
        /// The base is the summed unit costs and line costs of material lines, where nulls are
        /// skipped. Markup lines are kept out of their own base, so a markup never feeds on itself.
        /// </summary>
        private void MarkupHesapla()
        {
            var malzemeBirimMaliyetToplam = _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.BirimMaliyet);
            var malzemeMaliyetToplam = _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme).Sum(x => x.Maliyet);

            // With this setting, expense lines without a markup join the base as well.
            if (_velnonix.SistemAyarlari.MasraflariMarkubaDahilEt)
            {
                malzemeBirimMaliyetToplam = malzemeBirimMaliyetToplam + _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp == MarkupTuru.Yok).Sum(x => x.BirimMaliyet);
                malzemeMaliyetToplam = malzemeMaliyetToplam + _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp == MarkupTuru.Yok).Sum(x => x.Maliyet);
            }

            foreach (var sarf in _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Masraf && x.MarkUp != MarkupTuru.Yok))
            {
                // A markup value matching neither case leaves the line's unit cost unchanged.
                switch (sarf.MarkUp)
                {
                    case MarkupTuru.BirimMaliyet:
                        // The Miktar is left as entered, so the line cost is the percentage of
                        // the summed material unit costs times that quantity. For example, unit
                        // costs 10 and 30 at 15% give a unit cost of 6.
                        sarf.BirimMaliyet = (malzemeBirimMaliyetToplam * sarf.MarkUpOrani.GetValueOrDefault()) / 100;
                        break;
                    case MarkupTuru.ToplamMaliyet:
                        sarf.Miktar = 1;
                        // The quantity is forced to 1, so this line's cost equals the percentage
                        // of total material cost.
                        sarf.BirimMaliyet = (malzemeMaliyetToplam * sarf.MarkUpOrani.GetValueOrDefault()) / 100;
                        break;
                }

                // In foreign-currency line mode the line pass derives BirimMaliyet from the
                // foreign unit cost, so that value follows the markup unit cost.
                if (_uretimDTO.ParaBirimiTur == ParaBirimiSatirlar.DovizliParaBirimi)
                {
                    // A zero rate gives 0 here, and the rerun in foreign mode then derives a
                    // BirimMaliyet of 0 from it.
                    sarf.BirimMaliyetDoviz = sarf.DovizKuru == 0 ? 0 : sarf.BirimMaliyet / sarf.DovizKuru;
                }
            }

            // Reruns only the line pass and not MarkupHesapla, so there is no recursion; the new
            // markup unit costs become line costs and totals here.
            MaliyetleriHesaplaSatirlar();
        }

        /// <summary>
        /// Refreshes every coded material line from its cost source. The default value means each
        /// line uses its own MaliyetTuru; any other value forces that type on all lines. Costs are
        /// recalculated once at the end instead of once per line.
        /// </summary>
        public void MaliyetleriERPMaliyetlerindenGuncelle(SarfMaliyetTuru maliyetTuru = SarfMaliyetTuru.SatirBazliMaliyetTuru)
        {
            int index = -1;
            foreach (var sarf in _uretimDTO.SarflarDTO)
            {
                // The index grows before the skip test, so it stays equal to the line's position
                // in the list even when lines are skipped.
                index++;

                if (sarf.Tur != SarfTuru.Malzeme || string.IsNullOrWhiteSpace(sarf.SarfKodu))
                    continue;

                SarfMaliyetTuru secilenMaliyetTuru = maliyetTuru == SarfMaliyetTuru.SatirBazliMaliyetTuru ? sarf.MaliyetTuru : maliyetTuru;

                MaliyetTuruneGoreSarfMaliyetiniGuncelle(index, sarf, secilenMaliyetTuru, false);
            }

            MaliyetleriHesapla();
        }

        /// <summary>
        /// The lookup reads sarf, while the result is written to the line at index, so both
        /// arguments must point to the same line. Passing false skips the full recalculation.
        /// </summary>
        public void MaliyetTuruneGoreSarfMaliyetiniGuncelle(int index, UretimSarfDTO sarf, SarfMaliyetTuru maliyetTuru, bool maliyetHesapla = true)
        {
            MaliyetSonuc maliyetSonuc = MaliyetSonucAl(sarf, maliyetTuru);

            MaliyetSonucuSarfSatirinaAktar(index, maliyetSonuc, maliyetTuru);

            if (maliyetHesapla)
            {
                MaliyetleriHesapla();
            }
        }

        /// <summary>
        /// Returns an empty result for any cost type not listed in the switch.
        /// </summary>
        private MaliyetSonuc MaliyetSonucAl(UretimSarfDTO sarf, SarfMaliyetTuru maliyetTuru)
        {
            MaliyetSonuc maliyetSonuc = new MaliyetSonuc();
            // A material line's store is the first comma-separated entry of Ambar, parsed as a
            // short; a non-numeric entry makes Convert.ToInt16 throw a FormatException. Other line
            // types use store 0.
            short ambarNo = sarf.Tur == SarfTuru.Malzeme ? Convert.ToInt16(sarf.Ambar.Split(',')[0]) : (short)0;

            // MaliyetTuru here comes from the line, not from the parameter; the parameter only
            // chooses which service method is called.
            MaliyetAlmaBilgileri maliyetAlmaBilgileri = new MaliyetAlmaBilgileri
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

            // ERPMaliyeti calls the same average-cost method as OrtalamaMaliyeti.
            // MasrafTanimliFiyat uses the expense service with only the firm and ERP id, so the
            // lookup data is ignored.
            switch (maliyetTuru)
            {
                case SarfMaliyetTuru.TanimliSatinalmaFiyati:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SatinalmaFiyatKartiMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.TanimliSatisFiyati:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SatisFiyatKartiMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.OrtalamaMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.OrtalamaMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatinAlmaMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.SonSatisMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatisMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyetiNet:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatinAlmaNetMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.SonSatisMaliyetiNet:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonSatisNetMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.SonUretimdenGirisMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonUretimdenGirisMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.ReceteBirimMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.ReceteMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.FifoMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.StokFifoMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.SonGirisMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.SonGirisMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.ERPMaliyeti:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.OrtalamaMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.StoktaKalanlarinOrtalamasi:
                    maliyetSonuc = _velnonix.ServiceContext.MalzemeMaliyetService.StoktaKalanlarinOrtalamasiMaliyeti(maliyetAlmaBilgileri);
                    break;
                case SarfMaliyetTuru.MasrafTanimliFiyat:
                    maliyetSonuc = _velnonix.ServiceContext.MasrafService.TanimliMaliyetiAl(_firmaNo, sarf.SarfERPId);
                    break;
                default:
                    break;
            }

            return maliyetSonuc;
        }

        /// <summary>
        /// With yuzdeHesapla the rate comes from the amount, for example 5 of 50 gives 10 percent;
        /// otherwise the amount comes from the rate, 50 at 10 percent giving 5. A zero quantity
        /// zeroes the amount in both modes and the rate in the first.
        /// </summary>
        public void SarfFireHesapla(int index, bool yuzdeHesapla)
        {
            UretimSarfDTO sarf = _uretimDTO.SarflarDTO[index];

            if (yuzdeHesapla)
            {
                sarf.FireOrani = sarf.Miktar == 0 ? 0 : sarf.FireMiktari / sarf.Miktar * 100;

                if (sarf.Miktar == 0)
                {
                    sarf.FireMiktari = 0;
                }
            }
            else
            {
                sarf.FireMiktari = sarf.Miktar == 0 ? 0 : sarf.Miktar * (sarf.FireOrani / 100);
            }
        }

        /// <summary>
        /// The base is the summed quantity of material lines sharing the product's unit. For
        /// example, a product of 30 against a base of 120 gives a ratio of 25, and a ratio of 25 on
        /// 120 gives 30; a zero base yields 0.
        /// </summary>
        public void MamulMiktarOranHesapla(int index, bool oranHesapla)
        {
            UretimMamulDTO mamul = _uretimDTO.MamullerDTO[index];

            // A zero ratio returns early, so a zero ratio is never recomputed from quantities; a
            // missing ratio never overwrites the quantity.
            if (mamul.MiktarOran == 0 || (!oranHesapla && mamul.MiktarOran == null))
                return;

            var miktar = _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme && x.BirimId == mamul.BirimId).Sum(x => x.Miktar);

            if (oranHesapla)
            {
                mamul.MiktarOran = miktar == 0 ? 0 : mamul.Miktar / miktar * 100;
            }
            else
            {
                mamul.Miktar = miktar != 0 ? miktar * mamul.MiktarOran.GetValueOrDefault() / 100 : 0;
            }
        }

        /// <summary>
        /// Scales material quantities and by-products to a new total of main products, measured in
        /// the unit birim selects. Material lines with a fixed cost flag of 1 or with a markup keep
        /// their quantities.
        /// </summary>
        public void MamuldenSarfMiktariniHesapla(double oncekiMamulMiktarToplam, MamulMiktarHesaplamaBirimi birim)
        {
            double mamulMiktarToplam = 0;
            // These defaults match the stock-unit case, so any other unit value reads and writes
            // Miktar.
            Func<UretimMamulDTO, double> funcMamulMiktar = x => x.Miktar;
            Action<UretimMamulDTO, double> actionMamulMiktar = (x, val) => x.Miktar = val;

            switch (birim)
            {
                case MamulMiktarHesaplamaBirimi.StokBirimi:
                    funcMamulMiktar = x => x.Miktar;
                    actionMamulMiktar = (x, val) => x.Miktar = val;
                    break;
                case MamulMiktarHesaplamaBirimi.M2:
                    funcMamulMiktar = x => x.MiktarM2;
                    actionMamulMiktar = (x, val) => x.MiktarM2 = val;
                    break;
                case MamulMiktarHesaplamaBirimi.M3:
                    funcMamulMiktar = x => x.MiktarM3;
                    actionMamulMiktar = (x, val) => x.MiktarM3 = val;
                    break;
            }

            mamulMiktarToplam = _uretimDTO.MamullerDTO.Where(x => x.Tur == MamulTuru.Mamul).Sum(funcMamulMiktar);

            foreach (var sarf in _uretimDTO.SarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                if (sarf.MasrafSabitMaliyet != 1)
                {
                    if (sarf.MarkUp == MarkupTuru.Yok)
                    {
                        // This scales in proportion to the product total. For example, 50 of
                        // material for 10 products becomes 100 for 20. A zero result is raised to
                        // 1 so the line never drops to zero. Without a previous total the line keeps
                        // its quantity.
                        double miktar = oncekiMamulMiktarToplam == 0 ? sarf.Miktar : sarf.Miktar / oncekiMamulMiktarToplam * mamulMiktarToplam;

                        if (miktar == 0)
                        {
                            miktar = 1;
                        }

                        sarf.Miktar = miktar;

                        // Recomputes the waste amount from the line's rate, so the rate stays the
                        // same while the amount follows the new quantity.
                        SarfFireHesapla(_uretimDTO.SarflarDTO.IndexOf(sarf), false);
                    }
                }
            }

            // By-products are scaled only when a previous total exists. For example, 5 of a
            // previous 10 becomes 10 for a new total of 20; a positive previous amount under a new
            // total of 0 becomes 1.
            if (oncekiMamulMiktarToplam != 0)
            {
                foreach (var mamul in _uretimDTO.MamullerDTO.Where(x => x.Tur == MamulTuru.EkMamul && !string.IsNullOrWhiteSpace(x.MamulKodu)))
                {
                    double mamulOncekiMiktar = funcMamulMiktar(mamul);
                    double miktar = mamulMiktarToplam == 0 ? 0 : mamulOncekiMiktar / oncekiMamulMiktarToplam * mamulMiktarToplam;
                    if (miktar == 0 && mamulOncekiMiktar > 0)
                        miktar = 1;

                    actionMamulMiktar(mamul, miktar);

                }
            }
        }

        /// <summary>
        /// Every product, by-products and uncoded ones included, takes the summed quantity of all
        /// consumption lines sharing its unit, expense lines too. A positive ratio then takes that
        /// percentage, so 200 at 25 gives 50. A result of zero or less becomes 1.
        /// </summary>
        public void SarftanMamulMiktarlariniHesapla()
        {
            foreach (var mamul in _uretimDTO.MamullerDTO)
            {
                var sarfMiktar = _uretimDTO.SarflarDTO.Where(s => s.BirimId == mamul.BirimId).Sum(s => s.Miktar);

                if (mamul.MiktarOran > 0)
                    sarfMiktar = (sarfMiktar * mamul.MiktarOran.GetValueOrDefault()) / 100.00;

                mamul.Miktar = sarfMiktar <= 0 ? 1 : sarfMiktar;
                MamulEnBoyYukseklikM2M3Ayarla(mamul);
            }
        }

        /// <summary>
        /// For example, 2 by 3 for 5 pieces gives 30 square units, and a height of 4 gives 120
        /// cubic units.
        /// </summary>
        public void MamulEnBoyYukseklikM2M3Ayarla(UretimMamulDTO mamul)
        {
            mamul.MiktarM2 = mamul.En * mamul.Boy * mamul.Miktar;
            mamul.MiktarM3 = mamul.En * mamul.Boy * mamul.Yukseklik * mamul.Miktar;
        }

        /// <summary>
        /// Every cost lookup uses this date; an unknown setting value throws instead of picking a
        /// default.
        /// </summary>
        public DateTime MaliyetAlmaTarihiAl()
        {
            switch (_velnonix.SistemAyarlari.MaliyetHesaplamaTarihi)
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
        /// Adds the quantities of all coded products. With the setting on, by-products are taken
        /// out, so 100 including 20 by-products gives 80.
        /// </summary>
        public double OrtalamaMaliyetIcinMamulToplamiAl()
        {
            var mamullerMiktarToplam = _uretimDTO.MamullerDTO.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu)).Sum(x => x.Miktar);

            if (_velnonix.SistemAyarlari.MamulOrtalamaMaliyetDagitEkMamulDahilEtme)
            {
                var ekMamullerMiktar = _uretimDTO.MamullerDTO.Where(x => !string.IsNullOrWhiteSpace(x.MamulKodu) && x.Tur == MamulTuru.EkMamul).Sum(x => x.Miktar);
                mamullerMiktarToplam -= ekMamullerMiktar;
            }

            return mamullerMiktarToplam;
        }
    }
}
