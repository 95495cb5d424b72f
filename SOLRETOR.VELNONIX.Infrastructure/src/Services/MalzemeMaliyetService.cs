/*
 * Computes material costs for a firm and period by several methods: price cards, averages, last
 * purchase, sale, production or entry, recipe, FIFO and remaining stock, and by recalculating from
 * ERP movement rows picked by a user. Most public methods read system settings, resolve the period
 * cost service through MaliyetServisiGetir and return a MaliyetSonuc whose Islemler step list is
 * written to the debug log. The last-entry style methods first pass the minimum cost and warehouse
 * through MaliyetParametreleriniHazirla, so two settings decide whether zero-cost rows are skipped
 * and whether the warehouse filters anything. SonSatinAlmaMaliyetleriniAl lists candidate stock
 * movement rows, and SecilenErpMaliyetiniHesapla turns one chosen row, or all rows of its slip,
 * into a cost in the requested unit.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using System;
using System.Linq;
using System.Collections.Generic;
using SOLRETOR.Logo.Filters;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Holds no per-call state beyond the unit of work and logger, so every method derives its firm
    /// and period context afresh from the MaliyetAlmaBilgileri it receives.
    /// </summary>
    public class MalzemeMaliyetService
    {
        /// <summary>
        /// Shared entry point to system settings, the ERP context and the recipe store; every
        /// method reads settings from here at call time, so a settings change affects the next
        /// call.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<MalzemeMaliyetService> _logger;

        public MalzemeMaliyetService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            // A logger is created from the factory instead of being injected as ILogger<T>; each
            // method writes its collected Islemler lines at debug level.
            _logger = loggerFactory.CreateLogger<MalzemeMaliyetService>();
        }

        /// <summary>
        /// Price card priority and sequence numbers come from system settings, not from the
        /// request, so all callers share the same card selection rules.
        /// </summary>
        public MaliyetSonuc SatinalmaFiyatKartiMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            var oncelikNo = _velnonix.SistemAyarlari.TanimliFiyatKartiOncelikNo;
            var siraNo = _velnonix.SistemAyarlari.TanimliFiyatKartiSiraNo;

            var sonuc = MaliyetServisiGetir(bilgiler).SatinAlmaFiyatKartiMaliyetiAl(bilgiler.MalzemeId, bilgiler.BirimId, bilgiler.Tarih, oncelikNo, siraNo);
            // Joins the step messages with newlines so one debug entry shows the whole calculation
            // trace.
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        /// <summary>
        /// Same as the purchase price card method, but asks the period service for the sales price
        /// card cost with the same settings-driven priority and sequence.
        /// </summary>
        public MaliyetSonuc SatisFiyatKartiMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            var oncelikNo = _velnonix.SistemAyarlari.TanimliFiyatKartiOncelikNo;
            var siraNo = _velnonix.SistemAyarlari.TanimliFiyatKartiSiraNo;

            var sonuc = MaliyetServisiGetir(bilgiler).SatisFiyatKartiMaliyetiAl(bilgiler.MalzemeId, bilgiler.BirimId, bilgiler.Tarih, oncelikNo, siraNo);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        public MaliyetSonuc OrtalamaMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            // Average cost passes only the material and warehouse; date and unit from the request
            // are not used here.
            var sonuc = MaliyetServisiGetir(bilgiler).OrtalamaMaliyetAl(bilgiler.MalzemeId, bilgiler.AmbarNo);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        public MaliyetSonuc SonSatinAlmaMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            // Passing null as the default minimum means no minimum applies unless the
            // ignore-zero-cost setting is on, in which case 0.0001 is used.
            var (minimumMaliyet, ambarNo) = MaliyetParametreleriniHazirla(null, bilgiler.AmbarNo);

            // The last argument false selects the gross price; SonSatinAlmaNetMaliyeti differs
            // only by passing true.
            var sonuc = MaliyetServisiGetir(bilgiler).SonSatinAlmaMaliyetiAl(bilgiler.MalzemeId, bilgiler.BirimId, bilgiler.Tarih, ambarNo, minimumMaliyet, false);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        public MaliyetSonuc SonSatinAlmaNetMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            var (minimumMaliyet, ambarNo) = MaliyetParametreleriniHazirla(null, bilgiler.AmbarNo);

            // Net variant of the last purchase cost: identical parameters with the net flag set to
            // true.
            var sonuc = MaliyetServisiGetir(bilgiler).SonSatinAlmaMaliyetiAl(bilgiler.MalzemeId, bilgiler.BirimId, bilgiler.Tarih, ambarNo, minimumMaliyet, true);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        public MaliyetSonuc SonSatisMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            var (minimumMaliyet, ambarNo) = MaliyetParametreleriniHazirla(null, bilgiler.AmbarNo);

            // Last sale cost uses the same warehouse and minimum rules as last purchase, with the
            // gross price (flag false).
            var sonuc = MaliyetServisiGetir(bilgiler).SonSatisMaliyetiAl(bilgiler.MalzemeId, bilgiler.BirimId, bilgiler.Tarih, ambarNo, minimumMaliyet, false);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        public MaliyetSonuc SonSatisNetMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            var (minimumMaliyet, ambarNo) = MaliyetParametreleriniHazirla(null, bilgiler.AmbarNo);

            // Net variant of last sale cost (flag true).
            var sonuc = MaliyetServisiGetir(bilgiler).SonSatisMaliyetiAl(bilgiler.MalzemeId, bilgiler.BirimId, bilgiler.Tarih, ambarNo, minimumMaliyet, true);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        public MaliyetSonuc SonUretimdenGirisMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            var (minimumMaliyet, ambarNo) = MaliyetParametreleriniHazirla(null, bilgiler.AmbarNo);

            // Note the argument order differs from the purchase and sale calls: the unit id is
            // passed last.
            var sonuc = MaliyetServisiGetir(bilgiler).SonUretimdenGirisMaliyeti(bilgiler.MalzemeId, bilgiler.Tarih, ambarNo, minimumMaliyet, bilgiler.BirimId);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        public MaliyetSonuc SonGirisMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            var (minimumMaliyet, ambarNo) = MaliyetParametreleriniHazirla(null, bilgiler.AmbarNo);

            // Besides the possibly nulled warehouse, the warehouse setting itself is passed on, so
            // the service can also decide how warehouses are used for last entry.
            var sonuc = MaliyetServisiGetir(bilgiler).SonGirisMaliyeti(bilgiler.MalzemeId, bilgiler.Tarih, ambarNo, minimumMaliyet, _velnonix.SistemAyarlari.MaliyetlerdeAmbarlariDikkateAl, bilgiler.BirimId);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        /// <summary>
        /// Builds the result locally instead of through the period cost service; the cost is taken
        /// from a recipe product row that contains this material and is converted into the
        /// requested unit.
        /// </summary>
        public MaliyetSonuc ReceteMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            var sonuc = new MaliyetSonuc();
            sonuc.Islemler.Add("Reçete maliyeti hesaplanıyor...");
            sonuc.Islemler.Add($"> Firma No: {bilgiler.FirmaNo}. Malzeme Id: {bilgiler.MalzemeId}. Birim Id: {bilgiler.BirimId}.");

            var filtre = new ReceteMamulFiltre();
            filtre.MalzemeId = bilgiler.MalzemeId;
            // A positive sub-recipe id narrows the search to that recipe; otherwise any recipe in
            // which this material appears as a product can match.
            if (bilgiler.AltReceteId > 0)
            {
                filtre.ReceteId = bilgiler.AltReceteId;
            }

            //Bu malzeme hangi mamul receteleri icinde oluyor, hangi birimler ile giriliyor
            var receteMamulleri = _velnonix.ReceteMamulDb.Bul(bilgiler.FirmaNo, filtre);
            sonuc.Islemler.Add($"{receteMamulleri.Count} adet mamul bulundu");

            if (receteMamulleri.Count > 0)
            {
                // Only the first matching product row is used, so with several recipes the result
                // depends on the order the store returns them in.
                var receteMamul = receteMamulleri.First();
                sonuc.Islemler.Add($"Reçete Id: {receteMamul.ReceteId}. Mamul Id: {receteMamul.Id}. Birim Id: {receteMamul.BirimId}. Miktar: {receteMamul.Miktar}. Maliyet: {receteMamul.Maliyet}");

                // Example: a product row costing 100 for 100 metres gives 1 per metre, which is
                // then converted to the requested unit.
                var mamulMaliyet = receteMamul.Maliyet / receteMamul.Miktar;//Reçetedeki 1 birim mamulün maliyeti
                var mamulMaliyetBirimId = receteMamul.BirimId;
                //Reçetedeki mamulün maliyetini talep edilen birimdeki maliyeti bul
                //Örneğin: Reçetedeki mamul metre birimi ile giriliyorsa ve 100 metre 100 TL ise (tahtalar, ipler vs). Ancak talep edilen maliyeti gr birimi ile istiyorsak 100 gr maliyeti nedir
                var birimMaliyeti = _velnonix.ErpContext.GetFirmContext(bilgiler.FirmaNo).Services.Birim.BirimFiyatHesapla(receteMamul.MamulERPId, mamulMaliyet, mamulMaliyetBirimId, bilgiler.BirimId);

                // The result stays in the requested unit; no currency or date is set on this path.
                sonuc.Maliyet = birimMaliyeti;//Talep edilen birimdeki maliyet
            }
            else
            {
                // No recipe row means Maliyet is left untouched; the message records the outcome
                // as 0.
                sonuc.Islemler.Add("Reçete bulunamadı. Maliyet: 0");
            }

            return sonuc;
        }

        public MaliyetSonuc StoktaKalanlarinOrtalamasiMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            // Averages what is still in stock up to the request date, expressed in the requested
            // unit.
            var sonuc = MaliyetServisiGetir(bilgiler).StoktaKalanlarinOrtalamasiMaliyeti(bilgiler.MalzemeId, bilgiler.Tarih, bilgiler.BirimId);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        public MaliyetSonuc StokFifoMaliyeti(MaliyetAlmaBilgileri bilgiler)
        {
            // FIFO needs the quantity being consumed, so this is the only wrapper that passes
            // bilgiler.Miktar.
            var sonuc = MaliyetServisiGetir(bilgiler).StokFifoMaliyeti(bilgiler.MalzemeId, bilgiler.Tarih, bilgiler.BirimId, bilgiler.Miktar);
            _logger.LogDebug(string.Join(Environment.NewLine, sonuc.Islemler));

            return sonuc;
        }

        /// <summary>
        /// Picks one of the four rate columns of a daily exchange record according to the
        /// DovizKuruAlani setting; a missing record or an unlisted setting value yields 0.
        /// </summary>
        private double SistemAyarinaGöreKurAl(L_DAILYEXCHANGES dovizKuru)
        {
            if (dovizKuru == null)
            {
                return 0;
            }

            double kur = 0;
            switch (_velnonix.SistemAyarlari.DovizKuruAlani)
            {
                case DovizKuruAlani.Tur1:
                    kur = dovizKuru.RATES1;
                    break;
                case DovizKuruAlani.Tur2:
                    kur = dovizKuru.RATES2;
                    break;
                case DovizKuruAlani.Tur3:
                    kur = dovizKuru.RATES3;
                    break;
                case DovizKuruAlani.Tur4:
                    kur = dovizKuru.RATES4;
                    break;
                default:
                    break;
            }

            return kur;
        }

        /// <summary>
        /// Looks up the daily exchange record for the firm, date and currency, then reduces it to a
        /// single rate through the system setting.
        /// </summary>
        public double DovizKuruAl(short firmaNo, DateTime tarih, CURTYPE dovizTuru)
        {
            var dovizKuru = _velnonix.ErpContext.DAILYEXCHANGES.Bul(firmaNo, tarih, dovizTuru);

            return SistemAyarinaGöreKurAl(dovizKuru);
        }

        /// <summary>
        /// Lists the material's stock movement rows up to the request date, newest first, as view
        /// rows for the user to choose from; the cost type decides which slip kinds qualify.
        /// </summary>
        public List<ErpSonMaliyetlerViewModel> SonSatinAlmaMaliyetleriniAl(MaliyetAlmaBilgileri bilgiler)
        {
            var sonuc = new List<ErpSonMaliyetlerViewModel>();

            //Firma
            var firmaBilgisi = _velnonix.ErpContext.GetFirmContext(bilgiler.FirmaNo);
            // The period context supplies stock movement rows and slips, while the firm context
            // supplies customer accounts and unit lines.
            var periodBilgisi = firmaBilgisi.GetPeriodContext(bilgiler.DonemNo);

            //Malzeme Hatreketleri)
            var filtre = new StokFisSatiriFiltre()
            {
                MalzemeIdleri = new List<int> { bilgiler.MalzemeId },
                SatirTurleri = new List<STLINE_LINETYPE> { STLINE_LINETYPE.Malzeme },
                IptalEdildi = false,
                TarihSon = bilgiler.Tarih
            };
            // Gross and net variants share a filter here; net versus gross is applied later in
            // SecilenErpMaliyetiniHesapla. Any other cost type leaves the slip types unfiltered.
            switch (bilgiler.MaliyetTuru)
            {
                case SarfMaliyetTuru.SonSatisMaliyeti:
                case SarfMaliyetTuru.SonSatisMaliyetiNet:
                    filtre.FisTurleri = new List<StokFisSatirTurleri> { StokFisSatirTurleri.ParekendeSatisFaturasi, StokFisSatirTurleri.ToptanSatisFaturasi, StokFisSatirTurleri.VerilenHizmetFaturasi };
                    break;
                case SarfMaliyetTuru.SonSatinalmaMaliyeti:
                case SarfMaliyetTuru.SonSatinalmaMaliyetiNet:
                    filtre.FisTurleri = new List<StokFisSatirTurleri> { StokFisSatirTurleri.SatinalmaFaturasi, StokFisSatirTurleri.AlinanHizmetFaturasi, StokFisSatirTurleri.MustahsilMakbuzu };
                    break;
                case SarfMaliyetTuru.SonUretimdenGirisMaliyeti:
                    //Urunun uretiminden giriyor ise bunlardan gelmeli
                    filtre.SonUretimdenGirisMaliyeti = true;
                    break;
                case SarfMaliyetTuru.SonGirisMaliyeti:
                    // With warehouses considered, last entry may also come from warehouse
                    // transfers, not only purchases.
                    filtre.SonGirisMaliyeti = true;
                    //Eger ambarlar dikkate alinacak ise, transferlerden de gelebilir
                    if (_velnonix.SistemAyarlari.MaliyetlerdeAmbarlariDikkateAl)
                    {
                        filtre.SatinalmalarVeyaAmbarTransferleri = true;
                    }
                    break;
                default:
                    break;
            }


            if (_velnonix.SistemAyarlari.MaliyetlerdeAmbarlariDikkateAl)
            {
                // When warehouses are considered, AmbarNo must have a value; .Value throws
                // InvalidOperationException on null.
                filtre.Ambarlar = new List<short> { bilgiler.AmbarNo.Value };
            }
            if (_velnonix.SistemAyarlari.MaliyetsizHareketleriYoksay)
            {
                // Rows priced below 0.1 are dropped; the service-based methods use a 0.0001
                // minimum for the same setting.
                filtre.FiyatMinimum = 0.1;
            }

            // Rows are ordered newest first by date and then by time; the ordering is reapplied on
            // each of the four enumerations below, while Bul itself is called once here.
            var malzemeHareketleri = from x in periodBilgisi.STLINE.Bul(filtre)
                                     orderby x.DATE_ descending, x.FTIME descending
                                     select x;
            // Slip ids of zero are dropped and duplicates removed so the slip lookup only asks for
            // real slips.
            var fisFitre = new StokFisiFiltre
            {
                Idler = (from x in malzemeHareketleri select x.STFICHEREF)
                                .Where(x => x > 0).Distinct().ToList()
            };

            // If no row has a real slip id, an empty list is returned even when movement rows were
            // found.
            if (fisFitre.Idler.Count == 0)
            {
                return sonuc;
            }

            var fisler = periodBilgisi.STFICHE.Bul(fisFitre).Distinct();

            // Customer and unit lookups are fetched once in bulk and matched in memory per row,
            // rather than queried per row.
            var cariFiltre = new CariFiltre
            {
                Idler = (from x in malzemeHareketleri select x.CLIENTREF).Distinct().ToList()
            };
            var cariler = firmaBilgisi.CLCARD.Bul(cariFiltre);

            var birimFiltre = new BirimFiltre
            {
                Idler = (from x in malzemeHareketleri select x.UOMREF).Distinct().ToList()
            };
            var birimler = firmaBilgisi.UNITSETL.Bul(birimFiltre);
            foreach (var hareket in malzemeHareketleri)
            {
                var malzemeHareket = new ErpSonMaliyetlerViewModel();
                malzemeHareket.Stlineref = hareket.LOGICALREF;
                malzemeHareket.Tarih = hareket.DATE_;
                // Rows with slip id 0 are filtered out of the lookup above, so such a row, or one
                // whose slip was not loaded, finds no slip and shows an empty slip number.
                malzemeHareket.FisNo = fisler.FirstOrDefault(x => x.LOGICALREF == hareket.STFICHEREF)?.FICHENO ?? "";
                malzemeHareket.FisTur = (ERPStokFisSatirTurleri)(hareket.TRCODE);
                malzemeHareket.Miktar = hareket.AMOUNT;
                malzemeHareket.BirimMaliyet = hareket.PRICE;
                // Currency price is the local price divided by the transaction rate, e.g. 350 at a
                // rate of 35 gives 10.
                malzemeHareket.BirimMaliyetDoviz = hareket.PRICE / hareket.TRRATE;
                malzemeHareket.BirimMaliyetNet = hareket.NetBirimFiyat();
                malzemeHareket.FiyatlandirmaBirimMaliyeti = hareket.PRPRICE;
                malzemeHareket.Carpan1 = hareket.UINFO1;
                malzemeHareket.Carpan2 = hareket.UINFO2;
                // A unit reference of 0 shows an empty unit code instead of being looked up.
                malzemeHareket.Birim = hareket.UOMREF == 0 ? "" : birimler.FirstOrDefault(x => x.LOGICALREF == hareket.UOMREF).CODE;
                malzemeHareket.DovizTuru = (short)hareket.TRCURR;
                malzemeHareket.FiyatlandirmaDovizTuru = (short)hareket.PRCURR;
                malzemeHareket.DovizKuru = hareket.TRRATE;
                malzemeHareket.FiyatlandirmaDovizKuru = hareket.PRRATE;
                // The report rate is not filled here and is always 0 on these rows.
                malzemeHareket.DovizKuruRapor = 0;
                // A customer reference of 0 shows an empty name instead of being looked up.
                malzemeHareket.CariUnvan = hareket.CLIENTREF == 0 ? "" : cariler.FirstOrDefault(x => x.LOGICALREF == hareket.CLIENTREF).DEFINITION_;
                // The current rate is looked up for today, not for the row's date, once per row
                // through DovizKuruAl.
                malzemeHareket.GuncelDovizKuru = DovizKuruAl(bilgiler.FirmaNo, DateTime.Now, hareket.TRCURR);

                sonuc.Add(malzemeHareket);
            }

            return sonuc;
        }

        /// <summary>
        /// Turns a row chosen from SonSatinAlmaMaliyetleriniAl into a cost in the requested unit,
        /// either from that row alone or as the quantity-weighted average of every listed row
        /// sharing its slip number. Invalid input throws before any lookup.
        /// </summary>
        public MaliyetSonuc SecilenErpMaliyetiniHesapla(MaliyetAlmaBilgileri bilgiler, ErpSonMaliyetlerViewModel secilenSatir,
                                                        List<ErpSonMaliyetlerViewModel> maliyetSatirlari, bool ortalamaMaliyet)
        {
            if (bilgiler == null)
            {
                throw new ArgumentNullException(nameof(bilgiler));
            }
            if (secilenSatir == null)
            {
                throw new ArgumentNullException(nameof(secilenSatir), $"Maliyeti alınacak malzeme hareketi seçilmelidir");
            }
            if (bilgiler.MalzemeId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(bilgiler.MalzemeId), $"Geçersiz malzeme. Malzeme Id: {bilgiler.MalzemeId}");
            }
            if (bilgiler.BirimId <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(bilgiler.BirimId), $"Geçersiz birim. Malzeme Id: {bilgiler.MalzemeId}, Birim Id: {bilgiler.BirimId}");
            }
            // The list of rows is only required in average mode; otherwise it may be null.
            if (ortalamaMaliyet && maliyetSatirlari == null)
            {
                throw new ArgumentNullException(nameof(maliyetSatirlari), $"Ortalama maliyet için malzeme hareketleri verilmelidir");
            }

            var maliyetSonuc = new MaliyetSonuc();
            maliyetSonuc.Islemler.Add($"Malzeme hareketlerinden maliyet alınıyor...");
            maliyetSonuc.Islemler.Add($"> Firma No: {bilgiler.FirmaNo}. Malzeme Id: {bilgiler.MalzemeId}. Birim Id: {bilgiler.BirimId}. Maliyet Türü: {bilgiler.MaliyetTuru.ToDisplayString()}. Ortalama Maliyet: {(ortalamaMaliyet ? "Evet" : "Hayır")}.");
            maliyetSonuc.Islemler.Add($"> Fiş No: {secilenSatir.FisNo}. Tarih: {secilenSatir.Tarih}.");

            // Date, currency and rate always come from the selected row, even when the cost is
            // averaged over several rows.
            maliyetSonuc.DovizTarihi = secilenSatir.Tarih;
            maliyetSonuc.MaliyetTarihi = secilenSatir.Tarih;
            maliyetSonuc.DovizTuru = (CURTYPE)secilenSatir.DovizTuru;
            maliyetSonuc.DovizKuru = secilenSatir.DovizKuru;

            //Net maliyet durumunda net tutarlardan işlem görmelidir
            bool netMaliyet = bilgiler.MaliyetTuru == SarfMaliyetTuru.SonSatisMaliyetiNet || bilgiler.MaliyetTuru == SarfMaliyetTuru.SonSatinalmaMaliyetiNet;

            //Hangi birim icin maliyet hesaplanacak
            var hedefBirimCarpani = _velnonix.ErpContext.GetFirmContext(bilgiler.FirmaNo).Services.Malzeme.MalzemeBirimCarpaniBul(bilgiler.MalzemeId, bilgiler.BirimId);
            if (hedefBirimCarpani == null)
            {
                throw new InvalidOperationException($"Hedef birim çarpanı bulunamadı. Malzeme Id: {bilgiler.MalzemeId}, Hedef Birim Id: {bilgiler.BirimId}");
            }
            maliyetSonuc.Islemler.Add($"Hedef birim carpan1: {hedefBirimCarpani.Carpan1}. carpan2: {hedefBirimCarpani.Carpan2}.");

            if (ortalamaMaliyet)
            {
                //Ortalama maliyet olduğunda, seçilen hareket ile aynı fiş numarasına sahip hareketleri bul
                var satirlar = maliyetSatirlari.Where(x => x.FisNo == secilenSatir.FisNo).ToList();
                maliyetSonuc.Islemler.Add($"{satirlar.Count} adet aynı fiş numaralı malzeme hareketi bulundu");

                double toplamTutar = 0;
                double toplamMiktar = 0;
                foreach (var satir in satirlar)
                {
                    // Each row is first brought to its main unit using its own multipliers, then
                    // into the target unit, so rows entered in different units can be summed.
                    var satirMiktarAltBirim = satir.MiktarAnaBirim();
                    var satirFiyatAltBirim = satir.FiyatAnaBirim(netMaliyet ? satir.BirimMaliyetNet : satir.BirimMaliyet);

                    var satirFiyatHedefBirimde = hedefBirimCarpani.AltBirimFiyatiniHesapla(satirFiyatAltBirim);
                    var satirMiktarHedefBirimde = hedefBirimCarpani.AltBirimMiktariniHesapla(satirMiktarAltBirim);

                    // Weighted by quantity: e.g. 10 units at 5 and 30 units at 7 give 260 over 40,
                    // an average of 6.5.
                    toplamTutar += satirFiyatHedefBirimde * satirMiktarHedefBirimde;
                    toplamMiktar += satirMiktarHedefBirimde;
                }
                maliyetSonuc.Islemler.Add($"Toplam maliyet: {toplamTutar}. Toplam miktar: {toplamMiktar}.");

                // A zero total quantity throws instead of dividing.
                if (toplamMiktar == 0)
                {
                    throw new InvalidOperationException($"'{secilenSatir.FisNo}' numaralı fişteki toplam miktar 0 olduğu için ortalama maliyet hesaplanamaz");
                }
                maliyetSonuc.Maliyet = toplamTutar / toplamMiktar;
            }
            else
            {
                // Single-row mode converts only the price; quantity plays no part.
                var satirFiyatAltBirim = secilenSatir.FiyatAnaBirim(netMaliyet ? secilenSatir.BirimMaliyetNet : secilenSatir.BirimMaliyet);
                maliyetSonuc.Maliyet = hedefBirimCarpani.AltBirimFiyatiniHesapla(satirFiyatAltBirim);
            }

            maliyetSonuc.Islemler.Add($"Sonuç maliyet: {maliyetSonuc.Maliyet}");
            _logger.LogDebug(string.Join(Environment.NewLine, maliyetSonuc.Islemler));
            return maliyetSonuc;
        }

        /// <summary>
        /// Maliyet alırken kullanılacak olan minimum maliyet ve ambar numarasını sistem ayarlarını dikkate alarak hazırla
        /// </summary>
        private (double? minimumMaliyet, short? ambarNo) MaliyetParametreleriniHazirla(double? minimumMaliyetVarsayilan, short? ambarNo)
        {
            // With the ignore-zero-cost setting on, 0.0001 replaces whatever default is passed;
            // every caller here passes null, so otherwise no minimum applies.
            var minimumMaliyet = _velnonix.SistemAyarlari.MaliyetsizHareketleriYoksay ? 0.0001 : minimumMaliyetVarsayilan;
            // When warehouses are not considered, the warehouse number is dropped so the service
            // looks across all warehouses.
            ambarNo = _velnonix.SistemAyarlari.MaliyetlerdeAmbarlariDikkateAl ? ambarNo : null;

            return (minimumMaliyet, ambarNo);
        }

        private MaliyetService MaliyetServisiGetir(MaliyetAlmaBilgileri bilgiler)
        {
            // Resolves the firm context, then the period context for the requested period, and
            // returns that period's cost service.
            return _velnonix.ErpContext.GetFirmContext(bilgiler.FirmaNo).GetPeriodContext(bilgiler.DonemNo).Services.Maliyet;
        }
    }
}
