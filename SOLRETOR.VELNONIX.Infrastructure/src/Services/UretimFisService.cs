/*
 * Builds production shipment slips (finished products, consumption, scrap) from a production's
 * quantities, posts them or the whole production to the Logo period database as stock and journal
 * slips, and reverses those postings. Local records are written through the shared unit of work:
 * URETIMFIS slips with their lines, LFREF/LFNO reference rows, serial/lot rows and kabul-sevk
 * links. ERP slips are written inside a PeriodContext transaction that each posting or reversal
 * method opens and ends itself. Shipment slips written in one call share one GUID, and the listing
 * groups them by it. Posting writes ERP references back onto local rows and reversal clears them;
 * both then recompute the remaining planned serial/lot quantities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Converters;
using SOLRETOR.VELNONIX.Infrastructure.Managers;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Üretim ERP fiş servisi sınıfı
    /// </summary>
    public class UretimFisService
    {
        /// <summary>
        /// Unit of work shared by every method: repositories, settings, the Logo ERP context and
        /// the other services all come from it, and its SaveChanges persists the local changes
        /// queued through them.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<UretimFisService> _logger;

        public UretimFisService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<UretimFisService>();
        }

        /// <summary>
        /// Üretim ile alakalı yalın üretim fişlerini getirir
        /// </summary>
        /// <param name="uretimId">Üretim id</param>
        public List<YalinUretimFisi> YalinUretimFisleriniAl(int uretimId, short erpDonemNo)
        {
            // The firm number is stored as text on the production and parsed here, so a
            // non-numeric value makes short.Parse throw before any ERP access. The firm comes from
            // the production and the period from the caller, and every ERP lookup below reads that
            // firm and period.
            short firmaNo = short.Parse(_velnonix.UretimDb.IdIleBul(uretimId).FirmaNo);

            FirmContext firmaContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            PeriodContext donemContext = firmaContext.GetPeriodContext(erpDonemNo);

            // Only LogoSiparis and StogaUretim slips are returned, each projected by the lambda
            // below. The lambda returns null for an order slip whose ERP order header is not
            // found, so the resulting list can contain null items.
            return _velnonix.UretimFisDb.UretimIdIleBul(uretimId).Where(x => x.TUR == UretimFisTur.LogoSiparis || x.TUR == UretimFisTur.StogaUretim).Select(fis =>
            {
                // Sipariş miktarı bilgisini bul
                UretimFisSatir fisSatiri = _velnonix.UretimFisSatirDb.UretimFisIdIleBul(fis.ID).FirstOrDefault();

                // Stock production slips have no sales order. Only the ordered quantity from the
                // first local line and the ERP stock slip reference are filled; SiparisId falls
                // back to 0 when the stock slip is not found, and every other field keeps its
                // default.
                if (fis.TUR == UretimFisTur.StogaUretim)
                {
                    var yalinFis = new YalinUretimFisi()
                    {
                        FisId = fis.ID,
                        Tur = fis.TUR,
                        SiparisMiktari = fisSatiri?.Miktar ?? 0
                    };
                    LG_FFF_PP_STFICHE stFiche = donemContext.STFICHE.IdIleBul(fis.LFREF);
                    yalinFis.SiparisId = stFiche?.LOGICALREF ?? 0;

                    return yalinFis;
                }

                // For order slips LFREF holds the ERP order header reference. The header is
                // required, because every returned field except the quantity comes from it, its
                // lines or its customer.
                LG_FFF_PP_ORFICHE orFiche = donemContext.ORFICHE.IdIleBul(fis.LFREF);

                if (orFiche == null)
                {
                    return null;
                }

                // Lines are read by the same header reference and the first line is used by
                // default. When a local slip line exists, its ErpFisSatirId picks the exact order
                // line instead; if no order line carries that id, orfline becomes null and the
                // line-based fields fall back to null, 0 or empty.
                List<LG_FFF_PP_ORFLINE> orflines = donemContext.ORFLINE.FisIdIleBul(fis.LFREF);

                LG_FFF_PP_ORFLINE orfline = orflines.FirstOrDefault();

                if (fisSatiri != null)
                {
                    orfline = orflines.FirstOrDefault(y => y.LOGICALREF == fisSatiri.ErpFisSatirId);
                }

                // The customer card is looked up only for a positive CLIENTREF, so an order
                // without a customer yields an empty code and title instead of a lookup.
                var clcard = orFiche.CLIENTREF > 0 ? firmaContext.CLCARD.IdIleBul(orFiche.CLIENTREF) : null;

                // ERP'deki yalın fiş bilgilerini al
                return new YalinUretimFisi()
                {
                    FisId = fis.ID,
                    Tur = fis.TUR,
                    BelgeNo = orFiche.DOCODE,
                    CariKod = clcard?.CODE ?? string.Empty,
                    CariUnvan = clcard?.DEFINITION_ ?? string.Empty,
                    SiparisId = orFiche.LOGICALREF,
                    SiparisSatirId = orfline?.LOGICALREF ?? 0,
                    SiparisNo = orFiche.FICHENO,
                    SiparisTarihi = orFiche.DATE_.Date.Add(orFiche.TIME_.ToLogoTime()),
                    MusteriSiparisNo = orFiche.CUSTORDNO,
                    DokumanIzlemeNo = orFiche.DOCTRACKINGNR,
                    Aciklama1 = orFiche.GENEXP1,
                    Aciklama2 = orFiche.GENEXP2,
                    Aciklama3 = orFiche.GENEXP3,
                    Aciklama4 = orFiche.GENEXP4,
                    Aciklama5 = orFiche.GENEXP5,
                    Aciklama6 = orFiche.GENEXP6,
                    TerminTarihi = orfline?.DUEDATE,
                    SiparisMiktari = fisSatiri?.Miktar ?? 0,
                    SatirAciklamasi = orfline?.LINEEXP ?? string.Empty
                };
            })
            .ToList();
        }

        /// <summary>
        /// Üretimden mamul, sarf ve fire bilgilerini getirir
        /// </summary>
        /// <param name="uretimId">Üretim Id</param>
        /// <param name="tur">Üretim fiş türü</param>
        /// <param name="firmaNo">Erp firma no</param>
        /// <returns></returns>
        public List<UretimFisSatirViewModel> UretimFisiBilgileriniAl(int uretimId, UretimFisTur tur, short firmaNo)
        {
            // Rows are built only for UretimdenGiris, Sarf and Fire; any other slip type returns
            // this list empty.
            var fisler = new List<UretimFisSatirViewModel>();

            // Lines of the production's earlier slips of the requested type are flattened. Summing
            // their quantities per UretimHareketId gives what has already been put on a shipment
            // slip for each production row.
            var gonderilenFisSatirlari = _velnonix.UretimFisDb.UretimIdIleBul(uretimId).Where(x => x.TUR == tur).SelectMany(x => x.Satirlar).ToList();

            switch (tur)
            {
                case UretimFisTur.UretimdenGiris:
                {
                    var mamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);

                    int miktarHaneSayisiMamul = _velnonix.SistemAyarlari.MiktarHaneSayisiMamul;

                    // Additional products (EkMamul) are listed only with a positive quantity;
                    // product rows of every other type are listed even at zero.
                    foreach (var mamul in mamuller.Where(x => x.Tur != MamulTuru.EkMamul || x.Miktar > 0))
                    {
                        // Per-unit costs come from dividing the production row's total cost by its
                        // quantity and rounding to the configured product decimals: a cost of 120
                        // over a quantity of 10 gives a unit cost of 12.
                        var sevkFisi = new UretimFisSatirViewModel()
                        {
                            UretimFisTur = tur,
                            UretimId = uretimId,
                            UretimHareketId = mamul.Id,
                            MalzemeErpId = mamul.MamulERPId,
                            Kod = mamul.MamulKodu,
                            Aciklama = mamul.MamulAciklamasi,
                            Aciklama2 = mamul.MamulAciklamasi2,
                            Aciklama3 = mamul.MamulAciklamasi3,
                            Miktar = mamul.Miktar,
                            Birim = mamul.Birim,
                            Sevkedilen = Math.Round(gonderilenFisSatirlari.Where(x => x.UretimHareketId == mamul.Id).Sum(x => x.Miktar), miktarHaneSayisiMamul),
                            BirimMaliyet = Math.Round(mamul.Maliyet / mamul.Miktar, miktarHaneSayisiMamul),
                            BirimMaliyetDoviz = Math.Round(mamul.MaliyetDoviz / mamul.Miktar, miktarHaneSayisiMamul),
                            ErpFisNo = string.Empty
                        };

                        // What can still be shipped is the completed quantity minus what earlier
                        // slips already took: completed 10 and shipped 4 gives 6. The proposed
                        // quantity to ship starts equal to that, and the totals use it, so with a
                        // unit cost of 12 the total cost becomes 72.
                        sevkFisi.Sevkedilebilir = Math.Round(_velnonix.ServiceContext.UretimService.MamulTamamlananMiktariAl(mamul.Id) - sevkFisi.Sevkedilen, miktarHaneSayisiMamul);
                        sevkFisi.Sevkedilecek = Math.Round(sevkFisi.Sevkedilebilir, miktarHaneSayisiMamul);
                        sevkFisi.ToplamMaliyet = Math.Round(sevkFisi.BirimMaliyet * sevkFisi.Sevkedilecek, miktarHaneSayisiMamul);
                        sevkFisi.ToplamMaliyetDoviz = Math.Round(sevkFisi.BirimMaliyetDoviz * sevkFisi.Sevkedilecek, miktarHaneSayisiMamul);

                        fisler.Add(sevkFisi);
                    }

                    break;
                }
                // Consumption and scrap share one path and differ only in the quantity source:
                // FireMiktari for scrap and Miktar for consumption. Only material-type
                // consumptions are read, so expense rows never appear here.
                case UretimFisTur.Sarf:
                case UretimFisTur.Fire:
                {
                    var filtre = new UretimSarfFiltre()
                    {
                        UretimId = uretimId,
                        Tur = SarfTuru.Malzeme
                    };

                    // The firm number is passed in by the caller rather than read from the
                    // production.
                    var sarflar = _velnonix.UretimSarfDb.Bul(firmaNo, filtre);

                    // The production's serial/lot movements are loaded once, outside the loop, and
                    // feed only the remaining-plan figure.
                    List<SeriNoLotUretimViewModel> uretimHareketleri = _velnonix.ServiceContext.SeriLotService.SeriNoLotUretimHareketleriniUretimIdAl(uretimId);

                    foreach (var sarf in sarflar)
                    {
                        // Sevkedilen sums the earlier slip lines of this row without rounding.
                        // Sevkedilebilir, Sevkedilecek and the totals are not set on this path, so
                        // consumption and scrap rows keep the view model's defaults for them.
                        var sevkFisi = new UretimFisSatirViewModel()
                        {
                            UretimFisTur = tur,
                            UretimId = uretimId,
                            UretimHareketId = sarf.Id,
                            MalzemeErpId = sarf.SarfERPId,
                            Kod = sarf.SarfKodu,
                            Aciklama = sarf.SarfAciklamasi,
                            Aciklama2 = sarf.SarfAciklamasi2,
                            Aciklama3 = sarf.SarfAciklamasi3,
                            Miktar = tur == UretimFisTur.Fire ? sarf.FireMiktari : sarf.Miktar,
                            Birim = sarf.Birim,
                            BirimMaliyet = sarf.BirimMaliyet ?? 0,
                            BirimMaliyetDoviz = sarf.BirimMaliyetDoviz ?? 0,
                            Sevkedilen = gonderilenFisSatirlari.Where(x => x.UretimHareketId == sarf.Id).Sum(x => x.Miktar),
                            ErpFisNo = string.Empty
                        };

                        // The remaining plan quantity is filled only for consumption: movements
                        // without a shipment slip minus those already tied to one, so 10 unshipped
                        // and 4 shipped gives 6. The sums run over all serial/lot movements of the
                        // production rather than this row's material, so every consumption row
                        // gets the same value; scrap rows get 0.
                        sevkFisi.PlanKalanMiktar = tur != UretimFisTur.Sarf ? 0 :
                           uretimHareketleri.Where(x => x.SevkFisiId == null || x.SevkFisiId == 0).Sum(y => y.Miktar) - uretimHareketleri.Where(x => x.SevkFisiId > 0).Sum(y => y.Miktar);

                        fisler.Add(sevkFisi);
                    }

                    break;
                }
            }

            return fisler;
        }

        /// <summary>
        /// Üretiden gelen verilere göre sevk fişi oluşturur
        /// </summary>
        /// <param name="uretimId">Üretim</param>
        /// <param name="mamuller">Mamuller</param>
        /// <param name="sarflar">Sarflar</param>
        /// <param name="fireler">Fireler</param>
        /// <param name="sevkTarih">Sevk tarihi</param>
        /// <param name="kullaniciId">Kullanıcı Id</param>
        /// <param name="firmaNo">Erp firma no</param>
        /// <param name="sevkEdilecekKabulSatiriIdleri">Üretimden Giriş sevk fişine alınacak kabul satırı (<see cref="IsEmriMalzemeHareketi"/> Id = <see cref="KabulSevk.IsEmriMalzemeHareketiId"/>) Id listesi. Boş veya null geçilirse kabul-sevk bağlantısı kurulmaz</param>
        public void YeniFisOlustur(int uretimId, List<UretimFisSatirViewModel> mamuller, List<UretimFisSatirViewModel> sarflar, List<UretimFisSatirViewModel> fireler, DateTime sevkTarih, int kullaniciId, short firmaNo, List<int> sevkEdilecekKabulSatiriIdleri = null)
        {
            // Dış bir transaction yoksa, kendi transaction'ımızı açıyoruz (her fiş tek transaction yerine tüm fişleri tek transaction'da sarıyoruz)
            bool disaridanMiAcildi = sevkEdilecekKabulSatiriIdleri != null && !_velnonix.TransactionVarMi();

            // A transaction is opened here only when kabul ids are given (an empty list counts)
            // and none is open yet. With a null list nothing is wrapped here, and the inner method
            // runs under whatever transaction the caller has.
            if (disaridanMiAcildi)
            {
                _velnonix.BeginTransaction();
            }

            try
            {
                YeniFisOlusturIc(uretimId, mamuller, sarflar, fireler, sevkTarih, kullaniciId, firmaNo, sevkEdilecekKabulSatiriIdleri);

                if (disaridanMiAcildi)
                {
                    _velnonix.CommitTransaction();
                }
            }
            catch
            {
                // Only a transaction opened here is rolled back and its pending changes released.
                // With a caller-owned transaction the exception propagates unchanged for the
                // caller to handle.
                if (disaridanMiAcildi)
                {
                    _velnonix.RollbackTransaction();
                    _velnonix.KaydedilmemisDegisiklikleriBirak();
                }

                throw;
            }
        }

        /// <summary>
        /// Validates the request, writes one URETIMFIS for each non-empty group (products,
        /// consumption, scrap) with the view-model rows as its lines, and marks matching unshipped
        /// part records as shipped. It then writes the kabul-sevk links when requested. The passed
        /// row objects are changed: UretimFis and Miktar are overwritten on each row that is
        /// written.
        /// </summary>
        private void YeniFisOlusturIc(int uretimId, List<UretimFisSatirViewModel> mamuller, List<UretimFisSatirViewModel> sarflar, List<UretimFisSatirViewModel> fireler, DateTime sevkTarih, int kullaniciId, short firmaNo,
            List<int> sevkEdilecekKabulSatiriIdleri)
        {
            if (uretimId <= 0)
            {
                throw new ArgumentOutOfRangeException($"Üretim referansı bulunamadı. Id: {uretimId}");
            }

            // Rows with nothing to ship are dropped. The parameters are reassigned to new lists,
            // so the caller's lists keep all their rows, while the surviving rows are still the
            // caller's own instances.
            mamuller = mamuller.Where(x => x.Sevkedilecek > 0).ToList();
            sarflar = sarflar.Where(x => x.Sevkedilecek > 0).ToList();
            fireler = fireler.Where(x => x.Sevkedilecek > 0).ToList();

            // If all three groups end up empty, no slip is written and the call fails.
            if (mamuller.Count == 0 && sarflar.Count == 0 && fireler.Count == 0)
            {
                throw new InvalidOperationException("Sevk edilebilecek kayıt bulunmuyor");
            }

            // Only product rows are checked against Sevkedilebilir; consumption and scrap rows
            // have no upper bound here.
            if (mamuller.Any(x => x.Sevkedilecek > x.Sevkedilebilir))
            {
                throw new InvalidOperationException("Mamul sevk edilecek miktarı sevk edilebilir miktardan fazla olamaz");
            }

            // Picks materials whose quantity to ship is fractional. The cast to int? truncates, so
            // 2.5 becomes 2 and differs from 2.5, while 3.0 becomes 3 and compares equal. Only
            // those materials are fetched below to check how they are tracked.
            var malzemeIdler = mamuller.Union(sarflar).Union(fireler).Where(x => (int?)x.Sevkedilecek != x.Sevkedilecek).Select(x => x.MalzemeErpId).ToList();

            var malzemeler = new List<LG_FFF_ITEMS>();

            if (malzemeIdler.Count > 0)
            {
                var malzemeFiltre = new MalzemeFiltre()
                {
                    Idler = malzemeIdler
                };

                // ERP item cards are read only when a fractional quantity exists, so a shipment of
                // whole numbers skips this query.
                malzemeler = _velnonix.ErpContext.GetFirmContext(firmaNo).ITEMS.Bul(malzemeFiltre);
            }

            // Any of those items tracked by serial number fails the whole request, and the message
            // lists every offending item code one per line.
            var hataliMalzemeler = malzemeler.Where(x => x.TRACKTYPE == ITEMS_TRACKTYPE.SeriNumarasi).Select(x => x.CODE).ToList();

            if (hataliMalzemeler.Count > 0)
            {
                throw new Exception($"Seri numaralı malzemeler için miktar tam sayı olmalıdır\nMalzemeler:\n{string.Join("\n", hataliMalzemeler)}");
            }

            // Linking is decided by the list being non-null, not by it having items. An empty list
            // still goes through validation, which throws when product rows are present and
            // nothing is selected.
            bool kabulSevkBaglantisiKurulacakMi = sevkEdilecekKabulSatiriIdleri != null;

            var seciliKabulSatirlari = kabulSevkBaglantisiKurulacakMi
                ? SevkEdilecekKabulSatirlariniDogrula(uretimId, mamuller, sevkEdilecekKabulSatiriIdleri)
                : new List<IsEmriMalzemeHareketi>();

            // One GUID is shared by every slip written in this call; the listing method later
            // groups a shipment's product, consumption and scrap slips by it.
            string guid = Guid.NewGuid().ToString();

            // Collects the part-record types that match the slips actually written, so only those
            // part records are matched and marked shipped below.
            List<ParcaliUretimTur> seciliTurler = new List<ParcaliUretimTur>();

            URETIMFIS uretimdenGirisFisi = null;

            if (mamuller.Count > 0)
            {
                // LFREF 0 and an empty LFNO mark a slip that is not yet posted to the ERP.
                // Shipment posting fills them, and the listing treats LFREF > 0 as processed.
                var fis = new URETIMFIS()
                {
                    ID = 0,
                    TUR = UretimFisTur.UretimdenGiris,
                    UREF = uretimId,
                    LFNO = "",
                    LFREF = 0,
                    KULREF = kullaniciId,
                    TARIH = sevkTarih,
                    ACK = "",
                    GUID = guid,
                    FISTARIH = null,
                    SevkFisiIzlemeNo = ""
                };

                _velnonix.UretimFisDb.Ekle(fis);

                // Kept so the kabul-sevk records can reference this slip's ID once it has been
                // saved.
                uretimdenGirisFisi = fis;

                // A product slip covers both main and additional product part records.
                seciliTurler.Add(ParcaliUretimTur.Mamul);
                seciliTurler.Add(ParcaliUretimTur.EkMamul);

                // Each view-model row becomes a slip line. Miktar is overwritten with the quantity
                // to ship, so the produced quantity the row carried before is lost on that object.
                foreach (var mamul in mamuller)
                {
                    mamul.UretimFis = fis;
                    mamul.Miktar = mamul.Sevkedilecek;
                    _velnonix.UretimFisSatirDb.Ekle(mamul);
                }
            }

            if (sarflar.Count > 0)
            {
                var fis = new URETIMFIS()
                {
                    ID = 0,
                    TUR = UretimFisTur.Sarf,
                    UREF = uretimId,
                    LFNO = "",
                    LFREF = 0,
                    KULREF = kullaniciId,
                    TARIH = sevkTarih,
                    ACK = "",
                    GUID = guid,
                    FISTARIH = null,
                    SevkFisiIzlemeNo = ""
                };

                _velnonix.UretimFisDb.Ekle(fis);

                // A consumption slip covers both Sarf and Tuketim part records.
                seciliTurler.Add(ParcaliUretimTur.Sarf);
                seciliTurler.Add(ParcaliUretimTur.Tuketim);

                foreach (var sarf in sarflar)
                {
                    sarf.UretimFis = fis;
                    sarf.Miktar = sarf.Sevkedilecek;
                    _velnonix.UretimFisSatirDb.Ekle(sarf);
                }
            }

            if (fireler.Count > 0)
            {
                var fis = new URETIMFIS()
                {
                    ID = 0,
                    TUR = UretimFisTur.Fire,
                    UREF = uretimId,
                    LFNO = "",
                    LFREF = 0,
                    KULREF = kullaniciId,
                    TARIH = sevkTarih,
                    ACK = "",
                    GUID = guid,
                    FISTARIH = null,
                    SevkFisiIzlemeNo = ""
                };

                _velnonix.UretimFisDb.Ekle(fis);

                // A scrap slip covers only Fire part records.
                seciliTurler.Add(ParcaliUretimTur.Fire);

                foreach (var fire in fireler)
                {
                    fire.UretimFis = fis;
                    fire.Miktar = fire.Sevkedilecek;
                    _velnonix.UretimFisSatirDb.Ekle(fire);
                }
            }

            // Saved before the part-record matching, which reads the new lines back by production,
            // and before the kabul-sevk step, which uses the product slip's ID.
            _velnonix.SaveChanges();

            // Candidate part records have no shipped quantity yet (null or 0) and a type whose
            // slip was written in this call.
            var uretimParcaMalzemeleri = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(uretimId).Where(x => (x.SevkEdilenMiktar == null || x.SevkEdilenMiktar == 0) && seciliTurler.Contains(x.Tur)).ToList();

            if (kabulSevkBaglantisiKurulacakMi)
            {
                var seciliKabulSatiriIdleri = seciliKabulSatirlari.Select(x => x.Id).ToList();

                // When kabul lines are linked, product part records are limited to the selected
                // kabul lines, so unselected kabul rows stay open for a later shipment.
                // Consumption and scrap part records are not affected.
                uretimParcaMalzemeleri = uretimParcaMalzemeleri.Where(x => (x.Tur != ParcaliUretimTur.Mamul && x.Tur != ParcaliUretimTur.EkMamul) || seciliKabulSatiriIdleri.Contains(x.Id)).ToList();
            }

            if (uretimParcaMalzemeleri.Count > 0)
            {
                List<UretimFisTur> parcaliUretimTurleri = new List<UretimFisTur>() { UretimFisTur.UretimdenGiris, UretimFisTur.Sarf, UretimFisTur.Fire };

                // All of the production's product, consumption and scrap slip lines are read,
                // including lines from earlier shipments.
                var uretimdenGelenMalzemeler = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId).Where(x => parcaliUretimTurleri.Contains(x.UretimFisTur)).ToList();

                if (uretimdenGelenMalzemeler.Count > 0)
                {
                    foreach (var parca in uretimParcaMalzemeleri)
                    {
                        var hareket = new List<UretimFisSatir>();

                        // Each part record is matched against slip lines of its own slip type
                        // whose UretimHareketId equals the part's KayitId.
                        if (parca.Tur == ParcaliUretimTur.Mamul || parca.Tur == ParcaliUretimTur.EkMamul)
                        {
                            hareket = uretimdenGelenMalzemeler.Where(x => x.UretimFisTur == UretimFisTur.UretimdenGiris && x.UretimHareketId == parca.KayitId).ToList();
                        }
                        else if (parca.Tur == ParcaliUretimTur.Tuketim || parca.Tur == ParcaliUretimTur.Sarf)
                        {
                            hareket = uretimdenGelenMalzemeler.Where(x => x.UretimFisTur == UretimFisTur.Sarf && x.UretimHareketId == parca.KayitId).ToList();
                        }
                        else if (parca.Tur == ParcaliUretimTur.Fire)
                        {
                            hareket = uretimdenGelenMalzemeler.Where(x => x.UretimFisTur == UretimFisTur.Fire && x.UretimHareketId == parca.KayitId).ToList();
                        }

                        // A matched part is marked fully shipped with its own quantity, whatever
                        // the line's quantity, and points at the newest matching line (highest
                        // Id). Unmatched parts are still passed to Guncelle without changes.
                        if (hareket.Count > 0)
                        {
                            parca.SevkEdilenMiktar = parca.Miktar;
                            parca.UretimFisSatirReferansi = hareket.OrderByDescending(x => x.Id).First().Id;
                        }

                        _velnonix.IsEmriMalzemeHareketiDb.Guncelle(parca);
                    }

                    _velnonix.SaveChanges();
                }
            }

            // Kabul satırı (%100 İşçilik) seçilerek oluşturulan Üretimden Giriş sevk fişi için seçilen kabul satırlarının sevk fiş satırına ve (varsa) seri/lot planlanan karşılığına bağlanan seri/lot hareketlerine kabul-sevk takip kaydı yazar
            if (kabulSevkBaglantisiKurulacakMi && uretimdenGirisFisi != null)
            {
                KabulSevkKayitlariniOlustur(uretimId, uretimdenGirisFisi.ID, seciliKabulSatirlari, kullaniciId);
            }
        }

        /// <summary>
        /// Builds one list row per shipment for each given production. The production's product,
        /// consumption and scrap slips are grouped by the GUID they received at creation, and for
        /// each slip type the row takes the slip id, its number and whether it is posted. A
        /// production with no such slips adds no rows.
        /// </summary>
        public List<UretimFisiListeSatirViewModel> UretimSevkFisleriniAl(List<int> uretimIdListesi)
        {
            List<UretimFisiListeSatirViewModel> uretimFisiListeSatirViewModels = new List<UretimFisiListeSatirViewModel>();

            var turler = new List<UretimFisTur>()
            {
                UretimFisTur.UretimdenGiris,
                UretimFisTur.Sarf,
                UretimFisTur.Fire
            };

            // All users are loaded once and matched in memory to get the display name.
            List<Kullanici> kullanicilar = _velnonix.KullaniciDb.ToList();

            foreach (var uretimId in uretimIdListesi)
            {
                var uretimFisleri = _velnonix.UretimFisDb.UretimIdIleBul(uretimId).Where(x => turler.Contains(x.TUR)).ToList();

                Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);

                // Slips written by one YeniFisOlustur call share a GUID, so each group is one
                // shipment with at most one slip of each type as written there.
                foreach (var fisler in uretimFisleri.GroupBy(x => x.GUID))
                {
                    // User, dates and tracking number come from the first slip of the group, since
                    // slips of one shipment are written with the same user and date.
                    URETIMFIS temelFis = fisler.First();
                    URETIMFIS uretimdenGirisFisi = fisler.FirstOrDefault(x => x.TUR == UretimFisTur.UretimdenGiris);
                    URETIMFIS cikisFisi = fisler.FirstOrDefault(x => x.TUR == UretimFisTur.Sarf);
                    URETIMFIS fireCikisFisi = fisler.FirstOrDefault(x => x.TUR == UretimFisTur.Fire);

                    var eleman = new UretimFisiListeSatirViewModel();

                    if (uretimdenGirisFisi != null)
                    {
                        eleman.UretimdenGirisFisiId = uretimdenGirisFisi.ID;
                        eleman.UretimdenGirisFisiNo = uretimdenGirisFisi.LFNO;
                        // Islendi becomes true as soon as any slip of the group has an ERP
                        // reference.
                        eleman.Islendi |= uretimdenGirisFisi.LFREF > 0;
                    }

                    if (cikisFisi != null)
                    {
                        eleman.SarfFisiId = cikisFisi.ID;
                        eleman.SarfFisiNo = cikisFisi.LFNO;
                        eleman.Islendi |= cikisFisi.LFREF > 0;
                    }

                    if (fireCikisFisi != null)
                    {
                        eleman.FireFisiId = fireCikisFisi.ID;
                        eleman.FireFisiNo = fireCikisFisi.LFNO;
                        eleman.Islendi |= fireCikisFisi.LFREF > 0;
                    }

                    eleman.UretimNo = uretim.UretimNo;
                    eleman.UretimBelgeNo = uretim.BelgeNo;
                    eleman.UretimAciklama = uretim.UretimAciklamasi;
                    eleman.KullaniciId = temelFis.KULREF;
                    eleman.KayitTarihi = temelFis.TARIH;
                    eleman.FisIslemeTarihi = temelFis.FISTARIH;
                    eleman.SevkFisiIzlemeNo = temelFis.SevkFisiIzlemeNo;
                    eleman.GUID = temelFis.GUID;

                    // If the user is not found, the name stays unset instead of failing.
                    Kullanici kullanici = kullanicilar.FirstOrDefault(x => x.Id == eleman.KullaniciId);

                    if (kullanici != null)
                    {
                        eleman.Kullanici = kullanici.KullaniciAdi;
                    }

                    uretimFisiListeSatirViewModels.Add(eleman);
                }
            }

            return uretimFisiListeSatirViewModels;
        }

        /// <summary>
        /// Oluşturulmuş üretim sevk fişlerindeki tükettiğimiz seri no/lotların eksi bakiyeye düşeceğini kontrol eder
        /// </summary>
        /// <param name="firmaNo">Firma noi</param>
        /// <param name="donemNo">Dönem no</param>
        /// <param name="uretimId">Üretim Id</param>
        /// <returns></returns>
        public List<string> EksiBakiyeStokKontrolEt(short firmaNo, short donemNo, int uretimId)
        {
            // Returns readable problem messages instead of throwing for shortages, so an empty
            // list means every unposted consumption line fits in stock.
            if (uretimId <= 0) throw new ArgumentOutOfRangeException(nameof(uretimId));

            List<string> sonuc = new List<string>();

            var uretimFisleri = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId);

            foreach (var item in uretimFisleri)
            {
                // Only consumption shipment lines not yet posted (ErpFisId 0) are checked; product
                // lines, scrap lines and posted lines are ignored.
                if (item.UretimFisTur == UretimFisTur.Sarf && item.ErpFisId == 0)
                {
                    UretimSarf uretimSarf = _velnonix.UretimSarfDb.IdIleBul(item.UretimHareketId);

                    // Stock is read for the line's material in the consumption row's warehouse for
                    // the given period.
                    double stokMiktari = _velnonix.ErpContext.GetFirmContext(firmaNo).ITEMS.StokMiktariniAl(donemNo, item.MalzemeErpId, uretimSarf.AmbarNoAl());

                    MalzemeBirimCarpani birimCarpani = _velnonix.ErpContext.GetFirmContext(firmaNo).Services.Malzeme.MalzemeBirimCarpaniBul(item.MalzemeErpId, uretimSarf.BirimId);

                    // Without a unit factor the line cannot be converted to the main unit, so it
                    // is reported and skipped.
                    if (birimCarpani == null)
                    {
                        sonuc.Add($"[{uretimSarf.SarfKodu}] '{item.Aciklama}' malzemesi birim çarpanı bulunamadı. Malzeme Id: {item.MalzemeErpId}, Birim Id: {uretimSarf.BirimId}");
                        continue;
                    }

                    // The line quantity is converted to the main unit before the comparison. For
                    // example, if the line's quantity converts to 24 in the main unit and stock is
                    // 20, the message shows a shortage of 4; the numbers are rounded to six
                    // decimals.
                    double istenilenDegerAnaBirim = birimCarpani.AnaBirimMiktariniHesapla(item.Miktar);

                    if (istenilenDegerAnaBirim > stokMiktari)
                    {
                        sonuc.Add($"[{uretimSarf.SarfKodu}] '{item.Aciklama}' malzemesi için yeterli miktar bulunmuyor. Mevcut: {Math.Round(stokMiktari, 6)}, Kullanılan: {Math.Round(istenilenDegerAnaBirim, 6)}. Eksik: {Math.Round((istenilenDegerAnaBirim - stokMiktari), 6)}");
                    }
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Üretim ile ilişkilendirilen ERP fiş seri lotlarını getirir
        /// </summary>
        public List<ISeriLotSatiri> UretimErpFisiSeriLotlariniAl(int uretimId)
        {
            // Planned serial/lots take priority: when any exist for the production, only they are
            // returned. Otherwise the realized serial/lot rows not tied to a shipment slip are
            // used.
            List<SeriLotPlanlanan> seriLotPlanlanan = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId);

            if (seriLotPlanlanan.Count > 0)
            {
                return seriLotPlanlanan.Cast<ISeriLotSatiri>().ToList();
            }

            return _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId).Where(x => x.UretimFisId == null || x.UretimFisId == 0).Cast<ISeriLotSatiri>().ToList();
        }

        /// <summary>
        /// İşlenen Üretim Mal Alım (Gerçekleşen) seri/lot hareketlerine ERP referanslarını yazar
        /// </summary>
        private void UretimSeriLotlarinaErpReferanslariniYaz(Dictionary<ISeriLotSatiri, LG_FFF_PP_SLTRANS> mapSeriLot)
        {
            // An empty map means no serial/lot lines were produced; returning early also skips the
            // lookup of existing rows below.
            if (mapSeriLot.Count == 0) return;

            // Bu uretime ait mevcut (planlanandan kopyalanmış) gerçekleşen seri/lot kayıtlarını bul ve planlanana bağalı olan satırları tekrar 
            // işlemeyi önlemek amacı ile güncelle
            int uretimId = mapSeriLot.Keys.Select(x => x.UretimId).FirstOrDefault();
            // The production id is taken from the first key. A non-positive id leaves no existing
            // realized rows to match, so every planned key then creates a new realized copy.
            List<UretimSeriLot> hedefUretimSeriLotlar = uretimId > 0 ? _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId).Where(x => x.PlanlananId != null).ToList() : new List<UretimSeriLot>();

            foreach (var iliski in mapSeriLot)
            {
                // Giriş fişinde planlanan seri/lot satırları doğrudan güncellenmez; işlem yapılmadan ÖNCE 
                // kopyalanan/güncellenen gerçekleşen hareketler üzerinde durulur (ilgili yapı bilgilerinin ve planlanan referansının korunması için)
                UretimSeriLot gerceklesenSeriLot = iliski.Key as UretimSeriLot;
                // Marks whether the realized row must be inserted rather than updated.
                bool yeniKayit = false;

                // Keys that are already realized rows are updated in place; planned keys are
                // resolved to their realized copy.
                if (gerceklesenSeriLot == null)
                {
                    ISeriLotSatiri anahtar = iliski.Key;

                    // Only planned and realized rows are accepted, and any other implementation of
                    // ISeriLotSatiri aborts the posting.
                    if (anahtar is not SeriLotPlanlanan planlanan)
                    {
                        throw new InvalidOperationException("ERP fişine yalnızca plan veya gerçekleşen seri/lot satırları aktarılabilir");
                    }

                    // An existing realized row with this PlanlananId is reused, so one plan is
                    // never copied twice; when none exists a new realized copy is built from the
                    // plan.
                    gerceklesenSeriLot = hedefUretimSeriLotlar.FirstOrDefault(x => x.PlanlananId == planlanan.Id);
                    yeniKayit = gerceklesenSeriLot == null;

                    if (yeniKayit)
                    {
                        gerceklesenSeriLot = planlanan.GerceklesenKopyaOlustur();
                    }
                }

                // The ERP serial/lot movement and its stock line reference are stored on the
                // realized row. Reversal clears these two fields again.
                gerceklesenSeriLot.SeriLotHareketiId = iliski.Value.LOGICALREF;
                gerceklesenSeriLot.StokFisSatiriId = iliski.Value.STTRANSREF;

                if (yeniKayit)
                {
                    _velnonix.UretimSeriLotDb.Ekle(gerceklesenSeriLot);
                }
                else
                {
                    _velnonix.UretimSeriLotDb.Guncelle(gerceklesenSeriLot);
                }
            }
        }

        /// <summary>
        /// İşlenen Üretim Sevk Fişi seri/lot hareketlerine ERP referanslarını yazar
        /// </summary>
        private void SevkSeriLotlarinaErpReferanslariniYaz(Dictionary<ISeriLotSatiri, LG_FFF_PP_SLTRANS> mapSeriLot)
        {
            // Shipment posting uses only realized rows as converter input, so any other key type
            // is rejected instead of being copied from a plan.
            foreach (var iliski in mapSeriLot)
            {
                UretimSeriLot eslestirme = iliski.Key as UretimSeriLot;

                if (eslestirme == null)
                {
                    throw new InvalidOperationException("Sevk fişi işlenirken yalnızca gerçekleşen seri/lot satırları kullanılabilir");
                }

                eslestirme.SeriLotHareketiId = iliski.Value.LOGICALREF;
                eslestirme.StokFisSatiriId = iliski.Value.STTRANSREF;

                _velnonix.UretimSeriLotDb.Guncelle(eslestirme);
            }
        }

        /// <summary>
        /// Üretim sevk fişlerinde seri/lot satırlarının ERP referansları temizler
        /// </summary>
        /// <param name="sevkSeriLotlari">Üretim Seri Lot Listesi</param>
        /// <param name="uretimFisId">Üretim Fiş Id</param>
        private void SevkSeriLotlarininErpReferanslariniTemizle(List<UretimSeriLot> sevkSeriLotlari, int uretimFisId)
        {
            // Only rows tied to the given shipment slip are cleared; the production's other rows
            // are untouched.
            SeriLotlarinErpReferanslariniTemizle(sevkSeriLotlari.Where(x => x.UretimFisId == uretimFisId).ToList());
        }

        /// <summary>
        /// Seri/lot listesindeki ERP referanslarını temizler
        /// </summary>
        /// <param name="seriLotlar">Seri/lot listesi</param>
        private void SeriLotlarinErpReferanslariniTemizle(List<UretimSeriLot> seriLotlar)
        {
            foreach (var item in seriLotlar)
            {
                // Rows that already have no references are skipped, so only changed rows are
                // queued for update.
                if (item.SeriLotHareketiId != 0 || item.StokFisSatiriId != 0)
                {
                    item.SeriLotHareketiId = 0;
                    item.StokFisSatiriId = 0;
                    _velnonix.UretimSeriLotDb.Guncelle(item);
                }
            }
        }

        /// <summary>
        /// Üretim fişlerini Logo ERP sistemine işler
        /// </summary>
        /// <param name="uretimId">Üretim Id</param>
        /// <param name="donemNo">Logo erp dönem no</param>
        public void UretimFisleriniIsle(int uretimId, short donemNo, int velnonixKullaniciId)
        {
            // Posts the whole production at close. The production is checked as not yet posted and
            // its costs are refreshed. Stock slips for products, consumption and scrap, plus an
            // optional journal slip, are then written to the ERP inside one period transaction.
            Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);

            ERPAyarlariLogo logoFisleriAyar = _velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl();

            // A production already posted (ERPFisiIslendi 1) is refused, so a second call cannot
            // create duplicate ERP slips.
            if (uretim.ERPFisiIslendi == 1) throw new InvalidOperationException($"{uretim.UretimNo} numaralı üretimin erp fişleri zaten işlendiği için işlem yapılmadı");

            short firmaNo = short.Parse(uretim.FirmaNo);
            FirmContext firmContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            PeriodContext periodContext = firmContext.GetPeriodContext(donemNo);

            // Both slip services are built on the period context whose Database transaction is
            // opened below.
            StokFisiService stokFisiService = new StokFisiService(periodContext);
            MuhasebeFisiService muhasebeFisiService = new MuhasebeFisiService(periodContext);

            // Card ids of every product and material consumption are collected, so item account
            // assignments and variants are read in one query each and handed to all converters.
            List<int> kartIdleri = uretim.Mamuller.Select(x => x.MamulERPId).ToList();
            kartIdleri.AddRange(uretim.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Select(x => x.SarfERPId));

            List<LG_FFF_CRDACREF> malzemeMuhasebeHesaplari = firmContext.CRDACREF.Bul(new KartMuhasebeHesabiFiltre()
            {
                KartTuru = CRDACREF_TRCODE.Malzeme,
                KartIdleri = kartIdleri
            });

            List<LG_FFF_VARIANT> varyantlar = firmContext.VARIANT.Bul(new VaryantFiltre()
            {
                MalzemeIdler = kartIdleri
            });

            // Existing slips decide what is posted. A product, consumption or scrap shipment slip
            // already present for the production means that part is handled through shipment
            // slips, so the whole-production slip of that type is not written.
            List<URETIMFIS> fisler = _velnonix.UretimFisDb.UretimIdIleBul(uretimId);

            bool uretimdenGirisFisiVar = fisler.Any(x => x.TUR == UretimFisTur.UretimdenGiris);
            bool sarfFisiVar = fisler.Any(x => x.TUR == UretimFisTur.Sarf);
            bool fireFisiVar = fisler.Any(x => x.TUR == UretimFisTur.Fire);

            // ERP references of the slips written here, used after commit to run the
            // object-service update on each.
            List<int> eklenenStokFisiLogicalrefListesi = new List<int>();
            List<int> eklenenMuhasebeFisiLogicalrefListesi = new List<int>();

            try
            {
                periodContext.Database.BeginTransaction();

                // Costs are recomputed by the manager on a DTO of the production and saved back
                // before any slip is built, so the converters read the updated costs; uretim is
                // passed by ref and may be replaced.
                var uretimDTO = _velnonix.ServiceContext.UretimKayitService.UretimModelDtoModeleCevir(uretim);

                UretimKayitManager uretimKayitManager = new UretimKayitManager(_velnonix, uretimDTO, velnonixKullaniciId, firmaNo, donemNo);

                uretimKayitManager.MaliyetleriGuncelle();

                _velnonix.ServiceContext.UretimKayitService.DegistirKaydetHizli(ref uretim, uretimDTO);

                // All three converters receive the same serial/lot set: planned rows if any exist,
                // else realized rows not tied to a shipment.
                List<ISeriLotSatiri> uretimErpFisiSeriLotlari = UretimErpFisiSeriLotlariniAl(uretimId);

                SistemAyarlari sistemAyarlari = _velnonix.ServiceContext.AyarService.SistemAyarlariniAl();

                // The ERP user id is the number before the first '-' in the configured user info,
                // so "5-x" gives 5. Text without a numeric prefix makes short.Parse throw inside
                // the try, which rolls the transaction back.
                short erpKullaniciId = short.Parse(_velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl().ERPKullaniciBilgisi.Split('-')[0]);

                // TARIH of the new local records uses the current time, while FISTARIH uses the
                // ERP slip date computed from the system setting and the production.
                DateTime ilkFisTarihi = DateTime.Now;
                DateTime erpFisTarihi = UretimERPFisTarihiHesapla.ERPFisiTarihiHesapla(sistemAyarlari.ERPFisTarihi, uretim);

                // One upper-case GUID groups all local records written by this posting.
                string guid = Guid.NewGuid().ToString().ToUpper();

                var uretimdenGirisFisiConverter = new UretimStokFisiUretimdenGirisFisi();
                var sarfFisiConverter = new UretimStokFisiSarfFisi();
                var fireFisiConverter = new UretimStokFisiFireFisi();
                var muhasebeMahsupFisi = new UretimMuhasebeMahsupFisi();

                // SevkIsle false with no shipment slip makes each converter build its slip from
                // the whole production rather than from one shipment.
                UretimStokFisiUretimdenGirisFisiOlusturParametreler uretimdenGirisFisOlusturParametreler = new UretimStokFisiUretimdenGirisFisiOlusturParametreler
                {
                    MalzemeMuhasebeHesaplari = malzemeMuhasebeHesaplari,
                    Varyantlar = varyantlar,
                    SeriLotlar = uretimErpFisiSeriLotlari,
                    ErpKullaniciId = erpKullaniciId,
                    SevkIsle = false,
                    UretimdenGirisSevkFisi = null,
                    SistemAyarlari = sistemAyarlari
                };

                UretimStokFisiSarfFisiOlusturParametreler sarfFisOlusturParametreler = new UretimStokFisiSarfFisiOlusturParametreler
                {
                    MalzemeMuhasebeHesaplari = malzemeMuhasebeHesaplari,
                    Varyantlar = varyantlar,
                    SeriLotlar = uretimErpFisiSeriLotlari,
                    ErpKullaniciId = erpKullaniciId,
                    SevkIsle = false,
                    SarfSevkFisi = null,
                    SistemAyarlari = sistemAyarlari
                };

                UretimStokFisiFireFisiOlusturParametreler fireFisOlusturParametreler = new UretimStokFisiFireFisiOlusturParametreler
                {
                    MalzemeMuhasebeHesaplari = malzemeMuhasebeHesaplari,
                    Varyantlar = varyantlar,
                    SeriLotlar = uretimErpFisiSeriLotlari,
                    ErpKullaniciId = erpKullaniciId,
                    SevkIsle = false,
                    FireSevkFisi = null,
                    SistemAyarlari = sistemAyarlari
                };

                // All three slips are built up front, including types that are skipped below
                // because shipment slips exist.
                UretimStokFisiUretimdenGirisFisiOlusturSonuc uretimdenGirisConverterResult = uretimdenGirisFisiConverter.FisOlustur(uretim, uretimdenGirisFisOlusturParametreler);
                UretimStokFisiSarfFisiOlusturSonuc sarfFisiConverterResult = sarfFisiConverter.FisOlustur(uretim, sarfFisOlusturParametreler);
                UretimStokFisiFireFisiOlusturSonuc fireFisiConverterResult = fireFisiConverter.FisOlustur(uretim, fireFisOlusturParametreler);

                // The product slip is written only when it has lines; the consumption slip below
                // has no such check.
                if (!uretimdenGirisFisiVar && uretimdenGirisConverterResult.Fis.STLINES.Count > 0)
                {
                    // The ERP insert runs first, since the reference records below read the slip's
                    // LOGICALREF and FICHENO afterwards.
                    stokFisiService.Ekle(uretimdenGirisConverterResult.Fis);
                    UretimSeriLotlarinaErpReferanslariniYaz(uretimdenGirisConverterResult.MapSeriLot);

                    // LFREF stores the ERP slip with its firm and period, so reversal can delete
                    // it from that period even after the current period has changed; LFNO stores
                    // its number.
                    _velnonix.LFRefDb.Ekle(new LFREF
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.UretimdenGirisFisi,
                        ERPFisId = uretimdenGirisConverterResult.Fis.LOGICALREF,
                        FirmaNo = firmaNo,
                        DonemNo = donemNo
                    });

                    _velnonix.LFNODb.Ekle(new LFNO
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.UretimdenGirisFisi,
                        FisNo = uretimdenGirisConverterResult.Fis.FICHENO,
                    });

                    // The local copy of a posted slip uses the Parcali type, which is what
                    // reversal deletes. It carries the ERP reference and number from the start.
                    URETIMFIS uretimdenGirisSevkFisi = new URETIMFIS()
                    {
                        UREF = uretim.Id,
                        TUR = UretimFisTur.UretimdenGirisParcali,
                        TARIH = ilkFisTarihi,
                        ACK = string.Empty,
                        LFREF = uretimdenGirisConverterResult.Fis.LOGICALREF,
                        LFNO = uretimdenGirisConverterResult.Fis.FICHENO,
                        GUID = guid,
                        KULREF = velnonixKullaniciId,
                        FISTARIH = erpFisTarihi
                    };

                    _velnonix.UretimFisDb.Ekle(uretimdenGirisSevkFisi);

                    // One local line is written per product mapped to an ERP stock line, with
                    // amount, price and totals taken from that line. Foreign-currency figures
                    // divide by TRRATE only when it is positive: PRICE 100 at rate 20 gives 5, and
                    // a zero rate gives 0.
                    foreach (UretimMamul mamul in uretimdenGirisConverterResult.MapMamul.Keys)
                    {
                        LG_FFF_PP_STLINE stokFisiSatiri = uretimdenGirisConverterResult.MapMamul[mamul];

                        UretimFisSatir uretimFisSatir = new UretimFisSatir
                        {
                            UretimFis = uretimdenGirisSevkFisi,
                            UretimFisTur = UretimFisTur.UretimdenGirisParcali,
                            UretimId = mamul.UretimId,
                            UretimHareketId = mamul.Id,
                            MalzemeErpId = mamul.MamulERPId,
                            Kod = mamul.MamulKodu,
                            Aciklama = mamul.MamulAciklamasi,
                            Aciklama2 = mamul.MamulAciklamasi2,
                            Aciklama3 = mamul.MamulAciklamasi3,
                            Miktar = stokFisiSatiri.AMOUNT,
                            BirimMaliyet = stokFisiSatiri.PRICE,
                            ToplamMaliyet = stokFisiSatiri.TOTAL,
                            DovizTuru = (DovizTuru)stokFisiSatiri.TRCURR,
                            DovizKuru = stokFisiSatiri.TRRATE,
                            BirimMaliyetDoviz = stokFisiSatiri.TRRATE > 0 ? (stokFisiSatiri.PRICE / stokFisiSatiri.TRRATE) : 0,
                            ToplamMaliyetDoviz = stokFisiSatiri.TRRATE > 0 ? (stokFisiSatiri.TOTAL / stokFisiSatiri.TRRATE) : 0,
                            ErpFisId = uretimdenGirisConverterResult.Fis.LOGICALREF,
                            ErpFisNo = uretimdenGirisConverterResult.Fis.FICHENO,
                            ErpFisSatirId = stokFisiSatiri.LOGICALREF
                        };

                        _velnonix.UretimFisSatirDb.Ekle(uretimFisSatir);
                    }

                    eklenenStokFisiLogicalrefListesi.Add(uretimdenGirisConverterResult.Fis.LOGICALREF);
                }

                // The consumption slip is written whenever no consumption shipment slip exists,
                // without checking its line count.
                if (!sarfFisiVar)
                {
                    stokFisiService.Ekle(sarfFisiConverterResult.Fis);
                    UretimSeriLotlarinaErpReferanslariniYaz(sarfFisiConverterResult.MapSeriLot);

                    _velnonix.LFRefDb.Ekle(new LFREF
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.SarfFisi,
                        ERPFisId = sarfFisiConverterResult.Fis.LOGICALREF,
                        FirmaNo = firmaNo,
                        DonemNo = donemNo
                    });

                    _velnonix.LFNODb.Ekle(new LFNO
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.SarfFisi,
                        FisNo = sarfFisiConverterResult.Fis.FICHENO,
                    });

                    URETIMFIS sarfSevkFisi = new URETIMFIS()
                    {
                        UREF = uretim.Id,
                        TUR = UretimFisTur.SarfParcali,
                        TARIH = ilkFisTarihi,
                        ACK = string.Empty,
                        LFREF = sarfFisiConverterResult.Fis.LOGICALREF,
                        LFNO = sarfFisiConverterResult.Fis.FICHENO,
                        GUID = guid,
                        KULREF = velnonixKullaniciId,
                        FISTARIH = erpFisTarihi
                    };

                    _velnonix.UretimFisDb.Ekle(sarfSevkFisi);

                    foreach (var sarf in sarfFisiConverterResult.MapSarf.Keys)
                    {
                        LG_FFF_PP_STLINE stokFisiSatiri = sarfFisiConverterResult.MapSarf[sarf];

                        UretimFisSatir uretimFisSatir = new UretimFisSatir
                        {
                            UretimFis = sarfSevkFisi,
                            UretimFisTur = UretimFisTur.SarfParcali,
                            UretimId = sarf.UretimId,
                            UretimHareketId = sarf.Id,
                            MalzemeErpId = sarf.SarfERPId,
                            Kod = sarf.SarfKodu,
                            Aciklama = sarf.SarfAciklamasi,
                            Aciklama2 = sarf.SarfAciklamasi2,
                            Aciklama3 = sarf.SarfAciklamasi3,
                            Miktar = stokFisiSatiri.AMOUNT,
                            BirimMaliyet = stokFisiSatiri.PRICE,
                            ToplamMaliyet = stokFisiSatiri.TOTAL,
                            DovizTuru = (DovizTuru)stokFisiSatiri.TRCURR,
                            DovizKuru = stokFisiSatiri.TRRATE,
                            BirimMaliyetDoviz = stokFisiSatiri.TRRATE > 0 ? (stokFisiSatiri.PRICE / stokFisiSatiri.TRRATE) : 0,
                            ToplamMaliyetDoviz = stokFisiSatiri.TRRATE > 0 ? (stokFisiSatiri.TOTAL / stokFisiSatiri.TRRATE) : 0,
                            ErpFisId = sarfFisiConverterResult.Fis.LOGICALREF,
                            ErpFisNo = sarfFisiConverterResult.Fis.FICHENO,
                            ErpFisSatirId = stokFisiSatiri.LOGICALREF
                        };

                        _velnonix.UretimFisSatirDb.Ekle(uretimFisSatir);
                    }

                    eklenenStokFisiLogicalrefListesi.Add(sarfFisiConverterResult.Fis.LOGICALREF);
                }

                // The scrap converter result is checked for null, so scrap is skipped when the
                // converter returns nothing.
                if (!fireFisiVar && fireFisiConverterResult != null)
                {
                    stokFisiService.Ekle(fireFisiConverterResult.Fis);
                    UretimSeriLotlarinaErpReferanslariniYaz(fireFisiConverterResult.MapSeriLot);

                    _velnonix.LFRefDb.Ekle(new LFREF
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.FireFisi,
                        ERPFisId = fireFisiConverterResult.Fis.LOGICALREF,
                        FirmaNo = firmaNo,
                        DonemNo = donemNo
                    });

                    _velnonix.LFNODb.Ekle(new LFNO
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.FireFisi,
                        FisNo = fireFisiConverterResult.Fis.FICHENO,
                    });

                    URETIMFIS fireFisi = new URETIMFIS()
                    {
                        UREF = uretim.Id,
                        TUR = UretimFisTur.FireParcali,
                        TARIH = ilkFisTarihi,
                        ACK = string.Empty,
                        LFREF = fireFisiConverterResult.Fis.LOGICALREF,
                        LFNO = fireFisiConverterResult.Fis.FICHENO,
                        GUID = guid,
                        KULREF = velnonixKullaniciId,
                        FISTARIH = erpFisTarihi
                    };

                    _velnonix.UretimFisDb.Ekle(fireFisi);

                    foreach (var sarf in fireFisiConverterResult.MapSarf.Keys)
                    {
                        LG_FFF_PP_STLINE stokFisiSatiri = fireFisiConverterResult.MapSarf[sarf];

                        UretimFisSatir uretimFisSatir = new UretimFisSatir
                        {
                            UretimFis = fireFisi,
                            UretimFisTur = UretimFisTur.FireParcali,
                            UretimId = sarf.UretimId,
                            UretimHareketId = sarf.Id,
                            MalzemeErpId = sarf.SarfERPId,
                            Kod = sarf.SarfKodu,
                            Aciklama = sarf.SarfAciklamasi,
                            Aciklama2 = sarf.SarfAciklamasi2,
                            Aciklama3 = sarf.SarfAciklamasi3,
                            Miktar = stokFisiSatiri.AMOUNT,
                            BirimMaliyet = stokFisiSatiri.PRICE,
                            ToplamMaliyet = stokFisiSatiri.TOTAL,
                            DovizTuru = (DovizTuru)stokFisiSatiri.TRCURR,
                            DovizKuru = stokFisiSatiri.TRRATE,
                            BirimMaliyetDoviz = stokFisiSatiri.TRRATE > 0 ? (stokFisiSatiri.PRICE / stokFisiSatiri.TRRATE) : 0,
                            ToplamMaliyetDoviz = stokFisiSatiri.TRRATE > 0 ? (stokFisiSatiri.TOTAL / stokFisiSatiri.TRRATE) : 0,
                            ErpFisId = fireFisiConverterResult.Fis.LOGICALREF,
                            ErpFisNo = fireFisiConverterResult.Fis.FICHENO,
                            ErpFisSatirId = stokFisiSatiri.LOGICALREF
                        };

                        _velnonix.UretimFisSatirDb.Ekle(uretimFisSatir);
                    }

                    eklenenStokFisiLogicalrefListesi.Add(fireFisiConverterResult.Fis.LOGICALREF);
                }

                // A journal slip is added only when the production has expense consumptions and
                // the expense setting sends them to a journal slip; under any other setting no
                // journal slip is written.
                if (uretim.Sarflar.Any(x => x.Tur == SarfTuru.Masraf))
                {
                    if (sistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.MuhasebeMahsupFisineIslensin || sistemAyarlari.MasrafIslemeSekli == MasrafIslemeSekli.SatirlaraDagitilsinVeMahsupFisineIslensin)
                    {
                        // All expense definitions of the firm are loaded with an empty filter and
                        // handed to the converter.
                        List<Masraf> masraflar = _velnonix.MasrafDb.Bul(Convert.ToInt16(uretim.FirmaNo), new MasrafFiltre());

                        LG_FFF_PP_EMFICHE masrafFisi = muhasebeMahsupFisi.FisOlustur(uretim, masraflar, erpKullaniciId, sistemAyarlari);

                        muhasebeFisiService.Ekle(masrafFisi);

                        _velnonix.LFRefDb.Ekle(new LFREF
                        {
                            UretimId = uretim.Id,
                            FisTuru = UretimERPFisTuru.MuhasebeFisi,
                            ERPFisId = masrafFisi.LOGICALREF,
                            FirmaNo = firmaNo,
                            DonemNo = donemNo
                        });

                        _velnonix.LFNODb.Ekle(new LFNO
                        {
                            UretimId = uretim.Id,
                            FisTuru = UretimERPFisTuru.MuhasebeFisi,
                            FisNo = masrafFisi.FICHENO,
                        });

                        // The journal slip's local record has no lines. Its type is Muhasebe,
                        // which reversal deletes together with the ERP journal slip.
                        _velnonix.UretimFisDb.Ekle(new URETIMFIS()
                        {
                            UREF = uretim.Id,
                            TUR = UretimFisTur.Muhasebe,
                            TARIH = ilkFisTarihi,
                            ACK = string.Empty,
                            LFREF = masrafFisi.LOGICALREF,
                            LFNO = masrafFisi.FICHENO,
                            GUID = guid,
                            KULREF = velnonixKullaniciId,
                            FISTARIH = erpFisTarihi
                        });

                        eklenenMuhasebeFisiLogicalrefListesi.Add(masrafFisi.LOGICALREF);
                    }
                }

                // Posting marks the production completed and posted and closes its reservations;
                // reversal reopens the reservations.
                uretim.Durum = UretimDurumu.Tamamlandi;
                uretim.ERPFisiIslendi = 1;

                _velnonix.UretimDb.Guncelle(uretim);

                foreach (URETIMEMRI_REZERV rezerv in _velnonix.UretimEmriRezerveDb.UretimIdIleBul(uretim.Id))
                {
                    rezerv.KAPANMADURUM = true;
                    _velnonix.UretimEmriRezerveDb.Guncelle(rezerv);
                }

                // Local changes are saved inside the try before the ERP commit, so a failure while
                // saving rolls back the ERP slips as well.
                _velnonix.SaveChanges();

                // İşlenen üretim için planlanan/gerçekleşen seri/lot farklarını (kalan plan miktarlarını) işlenen miktarlara göre güncelle
                _velnonix.ServiceContext.SeriLotService.UretimPlanKalanMiktarlariniYenile(uretimId);

                periodContext.Database.CommitTransaction();

                // When enabled in the Logo settings, the object-service update runs after commit
                // for each stock slip and each journal slip written here.
                if (Convert.ToBoolean(logoFisleriAyar.ObjectServiceKullan))
                {
                    eklenenStokFisiLogicalrefListesi.ForEach(logicalref =>
                    {
                        _velnonix.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelle(firmaNo, donemNo, logicalref, logoFisleriAyar);
                    });

                    eklenenMuhasebeFisiLogicalrefListesi.ForEach(logicalref =>
                    {
                        _velnonix.ServiceContext.LObjectService.MuhasebeFisiGuncelle(firmaNo, donemNo, logicalref, logoFisleriAyar);
                    });
                }
            }
            catch
            {
                periodContext.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                // EndTransaction runs on both paths, after either commit or rollback.
                periodContext.Database.EndTransaction();
            }
        }

        /// <summary>
        /// Üretim fişlerini Logo ERP sisteminden geri alır
        /// </summary>
        /// <param name="uretimId">Üretim Id</param>
        /// <param name="donemNo">Logo erp dönem no</param>
        public void UretimFisleriniGeriAl(int uretimId, short donemNo)
        {
            // Reverses a whole-production posting. The Parcali and journal local records are
            // deleted with their lines, and the ERP stock and journal slips are deleted.
            // Serial/lot references are cleared and the production's posted flag and status are
            // reset, all inside one period transaction.
            Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);

            // Only a posted production can be reversed.
            if (uretim.ERPFisiIslendi == 0) throw new InvalidOperationException($"{uretim.UretimNo} numaralı üretimin erp fişleri zaten işlenmemiş durumda olduğu için işlem yapılamıyor");

            List<LFREF> lfRefListesi = _velnonix.LFRefDb.UretimIdIleBul(uretimId);
            List<LFNO> lfNoListesi = _velnonix.LFNODb.UretimIdIleBul(uretimId);

            // Only serial/lot rows not tied to a shipment slip are cleared here; rows of shipment
            // slips keep their references and are handled by the shipment reversal.
            List<UretimSeriLot> seriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId).Where(x => x.UretimFisId == null || x.UretimFisId == 0).ToList();

            // Shipment slips of the UretimdenGiris, Sarf and Fire types are kept; only records
            // written by whole-production posting are deleted.
            List<URETIMFIS> fisler = _velnonix.UretimFisDb.UretimIdIleBul(uretimId).Where(x =>
            x.TUR == UretimFisTur.UretimdenGirisParcali ||
            x.TUR == UretimFisTur.SarfParcali ||
            x.TUR == UretimFisTur.FireParcali ||
            x.TUR == UretimFisTur.Muhasebe
            ).ToList();

            // Stock slip references and numbers are kept apart from the journal slip reference,
            // which is deleted from another table under a different rule for missing firm or
            // period.
            List<LFREF> refs = lfRefListesi.Where(x => x.FisTuru == UretimERPFisTuru.UretimdenGirisFisi || x.FisTuru == UretimERPFisTuru.SarfFisi || x.FisTuru == UretimERPFisTuru.FireFisi).ToList();
            List<LFNO> lfNoFisleri = lfNoListesi.Where(x => x.FisTuru == UretimERPFisTuru.UretimdenGirisFisi || x.FisTuru == UretimERPFisTuru.SarfFisi || x.FisTuru == UretimERPFisTuru.FireFisi).ToList();

            LFREF muhasebeRefFisi = lfRefListesi.FirstOrDefault(x => x.FisTuru == UretimERPFisTuru.MuhasebeFisi);
            LFNO muhasebeNoFisi = lfNoListesi.FirstOrDefault(x => x.FisTuru == UretimERPFisTuru.MuhasebeFisi);
            SistemAyarlari sistemAyarlari = _velnonix.ServiceContext.AyarService.SistemAyarlariniAl();

            short firmaNo = short.Parse(uretim.FirmaNo);
            FirmContext firmContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            PeriodContext periodContext = firmContext.GetPeriodContext(donemNo);

            List<int> kartIdleri = uretim.Mamuller.Select(x => x.MamulERPId).ToList();
            kartIdleri.AddRange(uretim.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Select(x => x.SarfERPId));

            List<LG_FFF_CRDACREF> malzemeMuhasebeHesaplari = firmContext.CRDACREF.Bul(new KartMuhasebeHesabiFiltre()
            {
                KartTuru = CRDACREF_TRCODE.Malzeme,
                KartIdleri = kartIdleri
            });

            List<LG_FFF_VARIANT> varyantlar = firmContext.VARIANT.Bul(new VaryantFiltre()
            {
                MalzemeIdler = kartIdleri
            });

            try
            {
                periodContext.Database.BeginTransaction();

                // Each slip's lines are deleted before the slip itself.
                fisler.ForEach(x =>
                {
                    x.Satirlar.ForEach(item => _velnonix.UretimFisSatirDb.Sil(item));
                    _velnonix.UretimFisDb.Sil(x);
                });

                refs.ForEach(x =>
                {
                    // A stock reference without a firm or period aborts the whole reversal, so the
                    // ERP slip is never deleted from an assumed period.
                    if (x.FirmaNo == 0 || x.DonemNo == 0)
                    {
                        throw new InvalidOperationException($"LFREF kaydının firma/dönem bilgisi eksik (Id: {x.Id}). Migration eksik yapılmış olabilir.");
                    }

                    // Slips posted in another firm or period are deleted there; otherwise the
                    // current period context is used.
                    if (x.FirmaNo != firmaNo || x.DonemNo != donemNo)
                    {
                        _velnonix.ErpContext.GetFirmContext(x.FirmaNo).GetPeriodContext(x.DonemNo).STFICHE.Sil(x.ERPFisId);
                    }
                    else
                    {
                        periodContext.STFICHE.Sil(x.ERPFisId);
                    }
                });

                // Reference rows are removed only after every ERP delete call above has returned.
                refs.ForEach(x => _velnonix.LFRefDb.Sil(x));

                lfNoFisleri.ForEach(x => _velnonix.LFNODb.Sil(x));

                // ERP üretimden giriş/sarf/fire fişi silindiğinden tüketilen seri/lot ERP referansları temizlenmeli
                SeriLotlarinErpReferanslariniTemizle(seriLotlar);

                uretim.ERPFisiIslendi = 0;
                // The status after reversal comes from a system setting, not a fixed value.
                uretim.Durum = (UretimDurumu)sistemAyarlari.VarsayilanUretimGeriAlmaDurumu;

                _velnonix.UretimDb.Guncelle(uretim);

                // Reservations are reopened, matching posting, which closed them.
                foreach (URETIMEMRI_REZERV rezerv in _velnonix.UretimEmriRezerveDb.UretimIdIleBul(uretim.Id))
                {
                    rezerv.KAPANMADURUM = false;
                    _velnonix.UretimEmriRezerveDb.Guncelle(rezerv);
                }

                // The journal slip is deleted from its stored firm and period; a reference without
                // them is deleted from the current period.
                if (muhasebeRefFisi != null)
                {
                    if (muhasebeRefFisi.FirmaNo != 0 && muhasebeRefFisi.DonemNo != 0 && (muhasebeRefFisi.FirmaNo != firmaNo || muhasebeRefFisi.DonemNo != donemNo))
                    {
                        _velnonix.ErpContext.GetFirmContext(muhasebeRefFisi.FirmaNo).GetPeriodContext(muhasebeRefFisi.DonemNo).EMFICHE.Sil(muhasebeRefFisi.ERPFisId);
                    }
                    else
                    {
                        periodContext.EMFICHE.Sil(muhasebeRefFisi.ERPFisId);
                    }
                    // The journal's LFREF and LFNO rows are removed only when an LFREF row exists
                    // for it.
                    _velnonix.LFRefDb.Sil(muhasebeRefFisi);
                    _velnonix.LFNODb.Sil(muhasebeNoFisi);
                }

                _velnonix.SaveChanges();

                // Fiş silindikten sonra üretim bazlı plan kalan miktarları yeniden hesaplanır
                _velnonix.ServiceContext.SeriLotService.UretimPlanKalanMiktarlariniYenile(uretimId);

                periodContext.Database.CommitTransaction();
            }
            catch
            {
                periodContext.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                periodContext.Database.EndTransaction();
            }
        }

        /// <summary>
        /// Tamamlanmış üretimlerin ERP fişlerini üretim ağacının en alt seviyesinden başlayarak işler
        /// </summary>
        /// <param name="firmaNo">Erp firma no</param>
        /// <param name="donemNo">Logo erp dönem no</param>
        /// <param name="uretimIdleri">İşlenecek üretim Id listesi</param>
        /// <param name="kullaniciId">Kullanıcı Id</param>
        /// <param name="tamamlanmamisUretimleriAtla">Tamamlanmamış üretimler sonuç listesine eklenmeden atlanır</param>
        public List<UretimErpFisIslemeSonucu> TamamlanmisUretimlerinErpFisleriniIsle(short firmaNo, short donemNo, List<int> uretimIdleri, int kullaniciId, bool tamamlanmamisUretimleriAtla)
        {
            // A null or empty id list is an argument error, not an empty result.
            if (uretimIdleri == null || uretimIdleri.Count == 0)
            {
                throw new ArgumentException("uretimIdleri listesi boş olamaz");
            }

            _logger.LogDebug("TamamlanmisUretimlerinErpFisleriniIsle başladı. Üretim Idleri: {0}", string.Join(", ", uretimIdleri));

            // Production trees are built for the given ids. A tree may also contain productions
            // that were not selected, and those are skipped below.
            List<UretimSeviyeDTO> uretimAgaclari = _velnonix.ServiceContext.UretimService.UretimAgaciOlustur(firmaNo, donemNo, uretimIdleri);

            List<UretimErpFisIslemeSonucu> sonuclar = new List<UretimErpFisIslemeSonucu>();

            HashSet<int> secilenUretimIdleri = new HashSet<int>(uretimIdleri);

            foreach (var agac in uretimAgaclari)
            {
                // Levels are visited deepest first, so sub-productions are posted before the
                // productions that consume them.
                foreach (var seviye in agac.ListeyeDonustur().OrderByDescending(x => x.Seviye).ToList())
                {
                    if (!secilenUretimIdleri.Contains(seviye.UretimId))
                    {
                        continue;
                    }

                    Uretim uretim = _velnonix.UretimDb.IdIleBul(seviye.UretimId);

                    // A missing production is reported in the results and the loop continues.
                    if (uretim == null)
                    {
                        sonuclar.Add(new UretimErpFisIslemeSonucu
                        {
                            UretimId = seviye.UretimId,
                            Hata = $"Üretim bulunamadı. Id: {seviye.UretimId}"
                        });

                        continue;
                    }

                    // With the skip flag set, unfinished productions are left out of the results
                    // entirely; without it they are listed with an error message.
                    if (uretim.Durum != UretimDurumu.Tamamlandi && tamamlanmamisUretimleriAtla)
                    {
                        continue;
                    }

                    var sonuc = new UretimErpFisIslemeSonucu
                    {
                        UretimId = uretim.Id,
                        UretimNo = uretim.UretimNo
                    };

                    // The result is added before posting, so its error text or success flag is
                    // filled in place.
                    sonuclar.Add(sonuc);

                    if (uretim.Durum != UretimDurumu.Tamamlandi)
                    {
                        sonuc.Hata = $"'{uretim.UretimNo}' numaralı üretim tamamlanmadığı için erp fişleri işlenmedi";
                    }
                    else if (uretim.ERPFisiIslendi == 1)
                    {
                        sonuc.Hata = $"'{uretim.UretimNo}' numaralı üretimin erp fişleri zaten işlendiği için işlem yapılmadı";
                    }
                    else
                    {
                        // UretimFisleriniIsle posts each production in its own period transaction.
                        // A failure is logged and recorded on that result, while productions
                        // posted earlier in the loop stay posted.
                        try
                        {
                            UretimFisleriniIsle(uretim.Id, donemNo, kullaniciId);
                            sonuc.Islendi = true;
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "{0} numaralı üretimin ERP fişleri işlenemedi", uretim.UretimNo);
                            sonuc.Hata = ex.Message;
                        }
                    }
                }
            }

            _logger.LogDebug("TamamlanmisUretimlerinErpFisleriniIsle sonlandı. İşlenen: {0}, Hatalı: {1}", sonuclar.Count(x => x.Islendi), sonuclar.Count(x => x.HataVarMi));

            return sonuclar;
        }

        /// <summary>
        /// Üretim fişlerini Logo ERP sistemine işler
        /// </summary>
        /// <param name="uretimId">Üretim Id</param>
        /// <param name="donemNo">Logo erp dönem no</param>
        public void UretimSevkFisleriniIsle(int uretimId, short donemNo, int? uretimdenGirisSevkFisiId, int? sarfSevkFisiId, int? fireSevkFisiId)
        {
            // Posts selected shipment slips to the ERP. For each positive id the converter builds
            // a stock slip from that shipment's lines and serial/lots, and the ERP reference is
            // written onto the local slip and its lines, all inside one period transaction. The
            // production must not yet be posted as a whole.
            Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);

            ERPAyarlariLogo logoFisleriAyar = _velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl();

            if (uretim.ERPFisiIslendi == 1) throw new InvalidOperationException($"{uretim.UretimNo} numaralı üretimin erp fişleri zaten işlendiği için işlem yapılamıyor");

            short firmaNo = short.Parse(uretim.FirmaNo);
            FirmContext firmContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            PeriodContext periodContext = firmContext.GetPeriodContext(donemNo);

            StokFisiService stokFisiService = new StokFisiService(periodContext);

            List<int> kartIdleri = uretim.Mamuller.Select(x => x.MamulERPId).ToList();
            kartIdleri.AddRange(uretim.Sarflar.Where(x => x.Tur == SarfTuru.Malzeme).Select(x => x.SarfERPId));

            List<LG_FFF_CRDACREF> malzemeMuhasebeHesaplari = firmContext.CRDACREF.Bul(new KartMuhasebeHesabiFiltre()
            {
                KartTuru = CRDACREF_TRCODE.Malzeme,
                KartIdleri = kartIdleri
            });

            List<LG_FFF_VARIANT> varyantlar = firmContext.VARIANT.Bul(new VaryantFiltre()
            {
                MalzemeIdler = kartIdleri
            });


            List<int> eklenenStokFisiLogicalrefListesi = new List<int>();

            try
            {
                periodContext.Database.BeginTransaction();

                var uretimDTO = _velnonix.ServiceContext.UretimKayitService.UretimModelDtoModeleCevir(uretim);

                // Costs are refreshed as in whole-production posting, with user id 0 passed to the
                // manager.
                UretimKayitManager uretimKayitManager = new UretimKayitManager(_velnonix, uretimDTO, kullaniciId: 0, firmaNo, donemNo);

                uretimKayitManager.MaliyetleriGuncelle();

                _velnonix.ServiceContext.UretimKayitService.DegistirKaydetHizli(ref uretim, uretimDTO);

                // All serial/lot rows of the production are loaded once; each slip type then takes
                // only the rows whose UretimFisId is its shipment slip.
                List<UretimSeriLot> seriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId);

                SistemAyarlari sistemAyarlari = _velnonix.ServiceContext.AyarService.SistemAyarlariniAl();

                string erpKullaniciBilgisi = _velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl().ERPKullaniciBilgisi;

                short erpKullaniciId = short.Parse(_velnonix.ServiceContext.AyarService.ERPLogoAyarlariniAl().ERPKullaniciBilgisi.Split('-')[0]);

                // Both the consumption and the scrap shipment slips are loaded first, because the
                // consumption converter also receives the scrap shipment slip.
                URETIMFIS sarfSevkFisi = sarfSevkFisiId > 0 ? _velnonix.UretimFisDb.IdIleBul(sarfSevkFisiId.Value) : null;
                URETIMFIS fireSevkFisi = fireSevkFisiId > 0 ? _velnonix.UretimFisDb.IdIleBul(fireSevkFisiId.Value) : null;

                // Slip types are posted in the order consumption, scrap, products.
                if (sarfSevkFisiId > 0)
                {
                    UretimStokFisiSarfFisi fisConverter = new UretimStokFisiSarfFisi();

                    UretimStokFisiSarfFisiOlusturParametreler parametreler = new UretimStokFisiSarfFisiOlusturParametreler
                    {
                        MalzemeMuhasebeHesaplari = malzemeMuhasebeHesaplari,
                        Varyantlar = varyantlar,
                        SeriLotlar = seriLotlar.Where(x => x.UretimFisId == sarfSevkFisiId).Cast<ISeriLotSatiri>().ToList(),
                        ErpKullaniciId = erpKullaniciId,
                        SevkIsle = true,
                        SarfSevkFisi = sarfSevkFisi,
                        FireSevkFisi = fireSevkFisi,
                        SistemAyarlari = sistemAyarlari
                    };

                    UretimStokFisiSarfFisiOlusturSonuc result = fisConverter.FisOlustur(uretim, parametreler);

                    stokFisiService.Ekle(result.Fis);
                    SevkSeriLotlarinaErpReferanslariniYaz(result.MapSeriLot);

                    _velnonix.LFRefDb.Ekle(new LFREF
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.SarfFisiUretimSevk,
                        ERPFisId = result.Fis.LOGICALREF,
                        FirmaNo = firmaNo,
                        DonemNo = donemNo
                    });

                    _velnonix.LFNODb.Ekle(new LFNO
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.SarfFisiUretimSevk,
                        FisNo = result.Fis.FICHENO,
                    });

                    // The existing local shipment slip is updated with the ERP reference and
                    // number, instead of writing a new Parcali record as whole-production posting
                    // does.
                    sarfSevkFisi.LFREF = result.Fis.LOGICALREF;
                    sarfSevkFisi.LFNO = result.Fis.FICHENO;

                    _velnonix.UretimFisDb.Guncelle(sarfSevkFisi);

                    // Each line of the shipment slip is looked up directly in the converter map.
                    // Total cost is recomputed from the local quantity times the ERP unit price (4
                    // × 2.5 = 10), while the foreign-currency total divides the ERP line total by
                    // the rate.
                    foreach (var item in sarfSevkFisi.Satirlar)
                    {
                        LG_FFF_PP_STLINE stline = result.MapSevkFisiSatiri[item];

                        item.ErpFisId = result.Fis.LOGICALREF;
                        item.ErpFisNo = result.Fis.FICHENO;
                        item.ErpFisSatirId = stline.LOGICALREF;
                        item.BirimMaliyet = stline.PRICE;
                        item.ToplamMaliyet = item.Miktar * item.BirimMaliyet;
                        item.DovizTuru = (DovizTuru)stline.TRCURR;
                        item.DovizKuru = stline.TRRATE;
                        item.BirimMaliyetDoviz = stline.TRRATE > 0 ? (stline.PRICE / stline.TRRATE) : 0;
                        item.ToplamMaliyetDoviz = stline.TRRATE > 0 ? (stline.TOTAL / stline.TRRATE) : 0;

                        _velnonix.UretimFisSatirDb.Guncelle(item);
                    }

                    eklenenStokFisiLogicalrefListesi.Add(result.Fis.LOGICALREF);
                }

                if (fireSevkFisiId > 0)
                {
                    UretimStokFisiFireFisi fisConverter = new UretimStokFisiFireFisi();

                    UretimStokFisiFireFisiOlusturParametreler parametreler = new UretimStokFisiFireFisiOlusturParametreler
                    {
                        MalzemeMuhasebeHesaplari = malzemeMuhasebeHesaplari,
                        Varyantlar = varyantlar,
                        SeriLotlar = seriLotlar.Where(x => x.UretimFisId == fireSevkFisiId).Cast<ISeriLotSatiri>().ToList(),
                        ErpKullaniciId = erpKullaniciId,
                        SevkIsle = true,
                        FireSevkFisi = fireSevkFisi,
                        SistemAyarlari = sistemAyarlari
                    };

                    UretimStokFisiFireFisiOlusturSonuc result = fisConverter.FisOlustur(uretim, parametreler);

                    stokFisiService.Ekle(result.Fis);
                    SevkSeriLotlarinaErpReferanslariniYaz(result.MapSeriLot);

                    _velnonix.LFRefDb.Ekle(new LFREF
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.FireFisiUretimSevk,
                        ERPFisId = result.Fis.LOGICALREF,
                        FirmaNo = firmaNo,
                        DonemNo = donemNo
                    });

                    _velnonix.LFNODb.Ekle(new LFNO
                    {
                        UretimId = uretim.Id,
                        FisTuru = UretimERPFisTuru.FireFisiUretimSevk,
                        FisNo = result.Fis.FICHENO,
                    });

                    fireSevkFisi.LFREF = result.Fis.LOGICALREF;
                    fireSevkFisi.LFNO = result.Fis.FICHENO;

                    _velnonix.UretimFisDb.Guncelle(fireSevkFisi);

                    // Scrap lines are updated the same way as consumption lines, including the
                    // recomputed total cost.
                    foreach (var item in fireSevkFisi.Satirlar)
                    {
                        LG_FFF_PP_STLINE stline = result.MapSevkFisiSatiri[item];

                        item.ErpFisId = result.Fis.LOGICALREF;
                        item.ErpFisNo = result.Fis.FICHENO;
                        item.ErpFisSatirId = stline.LOGICALREF;
                        item.BirimMaliyet = stline.PRICE;
                        item.ToplamMaliyet = item.Miktar * item.BirimMaliyet;
                        item.DovizTuru = (DovizTuru)stline.TRCURR;
                        item.DovizKuru = stline.TRRATE;
                        item.BirimMaliyetDoviz = stline.TRRATE > 0 ? (stline.PRICE / stline.TRRATE) : 0;
                        item.ToplamMaliyetDoviz = stline.TRRATE > 0 ? (stline.TOTAL / stline.TRRATE) : 0;

                        _velnonix.UretimFisSatirDb.Guncelle(item);
                    }

                    eklenenStokFisiLogicalrefListesi.Add(result.Fis.LOGICALREF);
                }

                // The product shipment slip is loaded only here, and its ERP slip is written only
                // if the converter produced lines.
                if (uretimdenGirisSevkFisiId > 0)
                {
                    UretimStokFisiUretimdenGirisFisi fisConverter = new UretimStokFisiUretimdenGirisFisi();

                    URETIMFIS uretimdenGirisSevkFisi = _velnonix.UretimFisDb.IdIleBul(uretimdenGirisSevkFisiId.Value);

                    UretimStokFisiUretimdenGirisFisiOlusturParametreler parametreler = new UretimStokFisiUretimdenGirisFisiOlusturParametreler
                    {
                        MalzemeMuhasebeHesaplari = malzemeMuhasebeHesaplari,
                        Varyantlar = varyantlar,
                        SeriLotlar = seriLotlar.Where(x => x.UretimFisId == uretimdenGirisSevkFisiId).Cast<ISeriLotSatiri>().ToList(),
                        ErpKullaniciId = erpKullaniciId,
                        SevkIsle = true,
                        UretimdenGirisSevkFisi = uretimdenGirisSevkFisi,
                        SistemAyarlari = sistemAyarlari
                    };

                    UretimStokFisiUretimdenGirisFisiOlusturSonuc result = fisConverter.FisOlustur(uretim, parametreler);

                    if (result.Fis.STLINES.Count > 0)
                    {
                        stokFisiService.Ekle(result.Fis);
                        SevkSeriLotlarinaErpReferanslariniYaz(result.MapSeriLot);

                        _velnonix.LFRefDb.Ekle(new LFREF
                        {
                            UretimId = uretim.Id,
                            FisTuru = UretimERPFisTuru.UretimdenGirisFisiUretimSevk,
                            ERPFisId = result.Fis.LOGICALREF,
                            FirmaNo = firmaNo,
                            DonemNo = donemNo
                        });

                        _velnonix.LFNODb.Ekle(new LFNO
                        {
                            UretimId = uretim.Id,
                            FisTuru = UretimERPFisTuru.UretimdenGirisFisiUretimSevk,
                            FisNo = result.Fis.FICHENO,
                        });

                        uretimdenGirisSevkFisi.LFREF = result.Fis.LOGICALREF;
                        uretimdenGirisSevkFisi.LFNO = result.Fis.FICHENO;

                        _velnonix.UretimFisDb.Guncelle(uretimdenGirisSevkFisi);

                        foreach (var item in uretimdenGirisSevkFisi.Satirlar)
                        {
                            // Lines without a mapped ERP line are left unchanged and keep no ERP
                            // reference.
                            if (result.MapSevkFisiSatiri.TryGetValue(item, out LG_FFF_PP_STLINE stline))
                            {
                                item.ErpFisId = result.Fis.LOGICALREF;
                                item.ErpFisNo = result.Fis.FICHENO;
                                item.ErpFisSatirId = stline.LOGICALREF;
                                item.BirimMaliyet = stline.PRICE;
                                item.ToplamMaliyet = item.Miktar * item.BirimMaliyet;
                                item.DovizTuru = (DovizTuru)stline.TRCURR;
                                item.DovizKuru = stline.TRRATE;
                                item.BirimMaliyetDoviz = stline.TRRATE > 0 ? (stline.PRICE / stline.TRRATE) : 0;
                                item.ToplamMaliyetDoviz = stline.TRRATE > 0 ? (stline.TOTAL / stline.TRRATE) : 0;

                                _velnonix.UretimFisSatirDb.Guncelle(item);
                            }
                        }

                        eklenenStokFisiLogicalrefListesi.Add(result.Fis.LOGICALREF);
                    }
                }

                // Local changes are saved inside the try before the ERP commit, so a failure while
                // saving rolls back the ERP slips too.
                _velnonix.SaveChanges();

                periodContext.Database.CommitTransaction();

                // When enabled, the object-service update runs after commit for each stock slip
                // written here.
                if (Convert.ToBoolean(logoFisleriAyar.ObjectServiceKullan))
                {
                    eklenenStokFisiLogicalrefListesi.ForEach(logicalref =>
                    {
                        _velnonix.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelle(firmaNo, donemNo, logicalref, logoFisleriAyar);
                    });
                }

            }
            catch
            {
                periodContext.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                periodContext.Database.EndTransaction();
            }
        }

        /// <summary>
        /// Üretim sevk fişleirndeki bilgileri Logo ERP sisteminden geri alır
        /// </summary>
        /// <param name="uretimId">Üretim Id</param>
        /// <param name="donemNo">Logo erp dönem no</param>
        public void UretimSevkFisleriniGeriAl(int uretimId, short donemNo, int? uretimdenGirisSevkFisiId, int? sarfSevkFisiId, int? fireSevkFisiId)
        {
            // Reverses selected shipment slips. For each positive id whose slip has an ERP
            // reference, its reference rows and ERP stock slip are deleted, the slip and its lines
            // lose their ERP fields, and the slip's serial/lot rows are cleared. The local
            // shipment slips stay so they can be posted again.
            Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);

            List<LFREF> lfRefListesi = _velnonix.LFRefDb.UretimIdIleBul(uretimId);
            List<LFNO> lfNoListesi = _velnonix.LFNODb.UretimIdIleBul(uretimId);

            // Only reference rows of shipment postings are considered, so whole-production
            // references of the same production are never touched here.
            lfRefListesi = lfRefListesi.Where(x => x.FisTuru == UretimERPFisTuru.SarfFisiUretimSevk || x.FisTuru == UretimERPFisTuru.FireFisiUretimSevk || x.FisTuru == UretimERPFisTuru.UretimdenGirisFisiUretimSevk).ToList();
            lfNoListesi = lfNoListesi.Where(x => x.FisTuru == UretimERPFisTuru.SarfFisiUretimSevk || x.FisTuru == UretimERPFisTuru.FireFisiUretimSevk || x.FisTuru == UretimERPFisTuru.UretimdenGirisFisiUretimSevk).ToList();

            SistemAyarlari sistemAyarlari = _velnonix.ServiceContext.AyarService.SistemAyarlariniAl();

            // Geri alınan sevk fişlerinin bağlı olduğu üretim seri/lot satırları bulunur ve ERP referansları temizlenir
            List<UretimSeriLot> seriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId);

            LogoContext erpContext = _velnonix.ErpContext;
            PeriodContext periodContext = erpContext.GetFirmContext(short.Parse(uretim.FirmaNo)).GetPeriodContext(donemNo);

            try
            {
                periodContext.Database.BeginTransaction();

                if (sarfSevkFisiId > 0)
                {
                    URETIMFIS sarfSevkFisi = _velnonix.UretimFisDb.IdIleBul(sarfSevkFisiId.Value);

                    // A slip without an ERP reference is skipped, so reversing an unposted
                    // shipment does nothing.
                    if (sarfSevkFisi.LFREF > 0)
                    {
                        // Reference rows are matched by ERP id, number rows by slip number, and
                        // both are queued for deletion.
                        foreach (var item in lfRefListesi.Where(x => x.FisTuru == UretimERPFisTuru.SarfFisiUretimSevk && x.ERPFisId == sarfSevkFisi.LFREF))
                        {
                            _velnonix.LFRefDb.Sil(item);
                        }

                        foreach (var item in lfNoListesi.Where(x => x.FisTuru == UretimERPFisTuru.SarfFisiUretimSevk && x.FisNo == sarfSevkFisi.LFNO))
                        {
                            _velnonix.LFNODb.Sil(item);
                        }

                        // lfRefListesi is a list built by ToList and still holds the row queued
                        // for deletion, so Find still locates its firm and period.
                        LFREF lfRef = lfRefListesi.Find(x => x.ERPFisId == sarfSevkFisi.LFREF);

                        // A reference stored with another firm or period is deleted there. A
                        // reference without a firm or period falls back to the current period
                        // context, whereas whole-production reversal throws in that case.
                        if (lfRef.FirmaNo != 0 && lfRef.DonemNo != 0)
                        {
                            if (lfRef.FirmaNo != short.Parse(uretim.FirmaNo) || lfRef.DonemNo != donemNo)
                            {
                                erpContext.GetFirmContext(lfRef.FirmaNo).GetPeriodContext(lfRef.DonemNo).STFICHE.Sil(sarfSevkFisi.LFREF);
                            }
                            else
                            {
                                periodContext.STFICHE.Sil(sarfSevkFisi.LFREF);
                            }
                        }
                        else
                        {
                            periodContext.STFICHE.Sil(sarfSevkFisi.LFREF);
                        }

                        // Clearing LFREF, LFNO, FISTARIH and the tracking number returns the slip
                        // to its unposted state, so it lists as not processed and can be posted
                        // again.
                        sarfSevkFisi.LFREF = 0;
                        sarfSevkFisi.LFNO = string.Empty;
                        sarfSevkFisi.FISTARIH = null;
                        sarfSevkFisi.SevkFisiIzlemeNo = string.Empty;

                        _velnonix.UretimFisDb.Guncelle(sarfSevkFisi);

                        foreach (var item in sarfSevkFisi.Satirlar)
                        {
                            item.ErpFisId = 0;
                            item.ErpFisNo = string.Empty;
                            item.ErpFisSatirId = 0;

                            _velnonix.UretimFisSatirDb.Guncelle(item);
                        }

                        // Serial/lot rows of this shipment slip lose their ERP movement and stock
                        // line references.
                        SevkSeriLotlarininErpReferanslariniTemizle(seriLotlar, sarfSevkFisiId.Value);
                    }
                }

                // Scrap shipment slips follow the same steps as consumption slips.
                if (fireSevkFisiId > 0)
                {
                    {
                        URETIMFIS fireSevkFisi = _velnonix.UretimFisDb.IdIleBul(fireSevkFisiId.Value);

                        if (fireSevkFisi.LFREF > 0)
                        {
                            foreach (var item in lfRefListesi.Where(x => x.FisTuru == UretimERPFisTuru.FireFisiUretimSevk && x.ERPFisId == fireSevkFisi.LFREF))
                            {
                                _velnonix.LFRefDb.Sil(item);
                            }

                            foreach (var item in lfNoListesi.Where(x => x.FisTuru == UretimERPFisTuru.FireFisiUretimSevk && x.FisNo == fireSevkFisi.LFNO))
                            {
                                _velnonix.LFNODb.Sil(item);
                            }

                            LFREF lfRef = lfRefListesi.Find(x => x.ERPFisId == fireSevkFisi.LFREF);

                            if (lfRef.FirmaNo != 0 && lfRef.DonemNo != 0)
                            {
                                if (lfRef.FirmaNo != short.Parse(uretim.FirmaNo) || lfRef.DonemNo != donemNo)
                                {
                                    erpContext.GetFirmContext(lfRef.FirmaNo).GetPeriodContext(lfRef.DonemNo).STFICHE.Sil(fireSevkFisi.LFREF);
                                }
                                else
                                {
                                    periodContext.STFICHE.Sil(fireSevkFisi.LFREF);
                                }
                            }
                            else
                            {
                                periodContext.STFICHE.Sil(fireSevkFisi.LFREF);
                            }

                            fireSevkFisi.LFREF = 0;
                            fireSevkFisi.LFNO = string.Empty;
                            fireSevkFisi.FISTARIH = null;
                            fireSevkFisi.SevkFisiIzlemeNo = string.Empty;

                            _velnonix.UretimFisDb.Guncelle(fireSevkFisi);

                            foreach (var item in fireSevkFisi.Satirlar)
                            {
                                item.ErpFisId = 0;
                                item.ErpFisNo = string.Empty;
                                item.ErpFisSatirId = 0;

                                _velnonix.UretimFisSatirDb.Guncelle(item);
                            }

                            SevkSeriLotlarininErpReferanslariniTemizle(seriLotlar, fireSevkFisiId.Value);
                        }
                    }
                }

                // Product shipment slips follow the same steps as consumption slips.
                if (uretimdenGirisSevkFisiId > 0)
                {
                    {
                        URETIMFIS uretimdenGirisSevkFisi = _velnonix.UretimFisDb.IdIleBul(uretimdenGirisSevkFisiId.Value);

                        if (uretimdenGirisSevkFisi.LFREF > 0)
                        {
                            foreach (var item in lfRefListesi.Where(x => x.FisTuru == UretimERPFisTuru.UretimdenGirisFisiUretimSevk && x.ERPFisId == uretimdenGirisSevkFisi.LFREF))
                            {
                                _velnonix.LFRefDb.Sil(item);
                            }


                            foreach (var item in lfNoListesi.Where(x => x.FisTuru == UretimERPFisTuru.UretimdenGirisFisiUretimSevk && x.FisNo == uretimdenGirisSevkFisi.LFNO))
                            {
                                _velnonix.LFNODb.Sil(item);
                            }

                            LFREF lfRef = lfRefListesi.Find(x => x.ERPFisId == uretimdenGirisSevkFisi.LFREF);

                            if (lfRef.FirmaNo != 0 && lfRef.DonemNo != 0)
                            {
                                if (lfRef.FirmaNo != short.Parse(uretim.FirmaNo) || lfRef.DonemNo != donemNo)
                                {
                                    erpContext.GetFirmContext(lfRef.FirmaNo).GetPeriodContext(lfRef.DonemNo).STFICHE.Sil(uretimdenGirisSevkFisi.LFREF);
                                }
                                else
                                {
                                    periodContext.STFICHE.Sil(uretimdenGirisSevkFisi.LFREF);
                                }
                            }
                            else
                            {
                                periodContext.STFICHE.Sil(uretimdenGirisSevkFisi.LFREF);
                            }

                            uretimdenGirisSevkFisi.LFREF = 0;
                            uretimdenGirisSevkFisi.LFNO = string.Empty;
                            uretimdenGirisSevkFisi.FISTARIH = null;
                            uretimdenGirisSevkFisi.SevkFisiIzlemeNo = string.Empty;

                            _velnonix.UretimFisDb.Guncelle(uretimdenGirisSevkFisi);

                            foreach (var item in uretimdenGirisSevkFisi.Satirlar)
                            {
                                item.ErpFisId = 0;
                                item.ErpFisNo = string.Empty;
                                item.ErpFisSatirId = 0;

                                _velnonix.UretimFisSatirDb.Guncelle(item);
                            }

                            SevkSeriLotlarininErpReferanslariniTemizle(seriLotlar, uretimdenGirisSevkFisiId.Value);
                        }
                    }
                }

                // Local changes are saved inside the try before the ERP commit.
                _velnonix.SaveChanges();

                periodContext.Database.CommitTransaction();
            }
            catch
            {
                periodContext.Database.RollbackTransaction();
                throw;
            }
            finally
            {
                periodContext.Database.EndTransaction();
            }
        }

        /// <summary>
        /// <see cref="SistemAyarlari.UretimGerceklesmelerindeOtomatikSeriLotOlustur"/> açıksa ve sevk edilebilir kabul satırı varsa,
        /// kabul satırları (%100 İşçilik) seçilerek Üretimden Giriş sevk fişi oluşturulabileceğini belirtir
        /// </summary>
        public bool KabulSatiriSecerekSevkAktifMi(int uretimId)
        {
            // Selecting kabul lines is offered only when automatic serial/lot creation on
            // production realizations is enabled and at least one kabul line can be shipped.
            if (!_velnonix.SistemAyarlari.UretimGerceklesmelerindeOtomatikSeriLotOlustur)
            {
                return false;
            }

            return SevkEdilebilirKabulSatirlariniAl(uretimId).Count > 0;
        }

        /// <summary>
        /// Üretimin sevk edilebilir kabul satırlarını getirir (son operasyonun %100 İşçilik <see cref="IsEmriMalzemeHareketi"/> kaydı, daha önce Üretimden Giriş sevk fişine bağlanmamış)
        /// </summary>
        public List<KabulSevkSecimSatiriViewModel> SevkEdilebilirKabulSatirlariniAl(int uretimId)
        {
            // A non-positive id throws rather than returning an empty list.
            if (uretimId <= 0) throw new ArgumentOutOfRangeException(nameof(uretimId));

            // Kabul, son üretim operasyonunda gerçekleşir; aktif iş emirlerindeki en yüksek operasyon sırası son operasyonu temsil eder
            List<IsEmri> normalIsEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId).Where(x => x.Islem == IsEmriIslemTuru.YeniUretim).ToList();

            // With no new-production work orders there is no last operation. Every work order that
            // has the highest OperasyonSirasi counts as last, so two orders at step 3 both count
            // when 3 is the maximum.
            List<IsEmri> sonOperasyonIsEmirleri = normalIsEmirleri.Count == 0
                ? new List<IsEmri>()
                : normalIsEmirleri.Where(x => x.OperasyonSirasi == normalIsEmirleri.Max(y => y.OperasyonSirasi)).ToList();

            // Kabul lines already linked to a shipment slip are excluded.
            List<int> sevkEdilmisKabulSatiriIdleri = _velnonix.KabulSevkDb.UretimIdIleBul(uretimId).Select(x => x.IsEmriMalzemeHareketiId).ToList();

            // A kabul line qualifies when it is a product or additional product movement with a
            // quantity above 1e-07, with no slip line reference, no shipped quantity and no
            // existing link. It must also be marked for production shipment or belong to a
            // last-operation work order. Results are ordered by Id.
            List<IsEmriMalzemeHareketi> kabulSatirlari = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(uretimId)
                .Where(x => (x.Tur == ParcaliUretimTur.Mamul || x.Tur == ParcaliUretimTur.EkMamul)
                            && x.Miktar > 1e-07
                            && !(x.UretimFisSatirReferansi > 0)
                            && !(x.SevkEdilenMiktar > 0)
                            && !sevkEdilmisKabulSatiriIdleri.Contains(x.Id)
                            && (x.SevkTuru == ParcaliUretimSevkTuru.Uretim || sonOperasyonIsEmirleri.Any(y => y.Id == x.IsEmriId)))
                .OrderBy(x => x.Id)
                .ToList();

            if (kabulSatirlari.Count == 0)
            {
                return new List<KabulSevkSecimSatiriViewModel>();
            }

            // Sipariş tipi üretimlerde işçilik satırı (İş Emri Malzeme) manuel ya da stoğa göre otomatik seri/lot ile gerçekleşen seri/lot planlanan ile ilişkilendirilir
            Dictionary<int, UretimMamul> mamulSatirlarininKaydi = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId).ToDictionary(x => x.Id, x => x);
            // Planned serial/lots are looked up by kabul line id; lines without one still appear,
            // with empty serial/lot fields.
            Dictionary<int, SeriLotPlanlanan> iscilikSatirlarininSeriLotu = _velnonix.ServiceContext.SeriLotService.KabulSatirlarininSeriLotlariniAl(uretimId, kabulSatirlari);

            List<KabulSevkSecimSatiriViewModel> sonuc = new List<KabulSevkSecimSatiriViewModel>();

            foreach (var kabulSatiri in kabulSatirlari)
            {
                // A kabul line whose KayitId matches no product row of the production is left out
                // of the result.
                if (!mamulSatirlarininKaydi.TryGetValue(kabulSatiri.KayitId, out UretimMamul mamul))
                {
                    continue;
                }

                iscilikSatirlarininSeriLotu.TryGetValue(kabulSatiri.Id, out SeriLotPlanlanan seriLot);

                // Text fields fall back to empty strings so the view never receives null.
                sonuc.Add(new KabulSevkSecimSatiriViewModel
                {
                    KabulSatiriId = kabulSatiri.Id,
                    UretimMamulId = mamul.Id,
                    MamulKodu = mamul.MamulKodu ?? string.Empty,
                    MamulAciklamasi = mamul.MamulAciklamasi ?? string.Empty,
                    Tarih = kabulSatiri.Tarih,
                    Miktar = kabulSatiri.Miktar,
                    Birim = mamul.Birim ?? string.Empty,
                    KabulIzlemeNo = kabulSatiri.KabulIzlemeNo ?? string.Empty,
                    OperasyonAdi = normalIsEmirleri.FirstOrDefault(x => x.Id == kabulSatiri.IsEmriId)?.OperasyonAdi ?? string.Empty,
                    OperatorAdi = kabulSatiri.OperatorAdi ?? string.Empty,
                    SeriLotPlanlananId = seriLot?.Id,
                    SeriLotKodu = seriLot?.SeriLotKodu ?? string.Empty,
                    SeriLotAciklamasi = seriLot?.SeriLotAciklamasi ?? string.Empty
                });
            }

            return sonuc;
        }

        /// <summary>
        /// Sevk edilecek kabul satırı (<see cref="IsEmriMalzemeHareketi.Id"/>) seçimlerini doğrular ve seçilen kabul satırlarını döndürür
        /// </summary>
        private List<IsEmriMalzemeHareketi> SevkEdilecekKabulSatirlariniDogrula(int uretimId, List<UretimFisSatirViewModel> mamuller, List<int> sevkEdilecekKabulSatiriIdleri)
        {
            // Duplicate ids are ignored.
            List<int> seciliIdler = sevkEdilecekKabulSatiriIdleri.Distinct().ToList();

            // Without product rows no product slip is written, so any selection is an error, while
            // an empty one is allowed.
            if (mamuller.Count == 0)
            {
                if (seciliIdler.Count > 0)
                {
                    throw new InvalidOperationException("Kabul satırı seçildi ancak üretimden giriş fişi oluşturulmuyor. Üretimden giriş fişini işaretleyiniz ya da kabul satırı seçimini kaldırınız.");
                }

                return new List<IsEmriMalzemeHareketi>();
            }

            if (seciliIdler.Count == 0)
            {
                throw new InvalidOperationException("Sevk edilecek kabul satırı seçilmelidir");
            }

            // Every selected id must be in the list of shippable kabul lines computed now, which
            // also rejects ids from another production and lines already shipped.
            List<int> sevkEdilebilirIdler = SevkEdilebilirKabulSatirlariniAl(uretimId).Select(x => x.KabulSatiriId).ToList();

            List<int> gecerliOlmayanlar = seciliIdler.Where(x => !sevkEdilebilirIdler.Contains(x)).ToList();

            if (gecerliOlmayanlar.Count > 0)
            {
                throw new InvalidOperationException("Seçilen kabul satırları sevk edilemez (daha önce sevk edilmiş ya da bu üretime ait değil). Kabul Satırı Id: " + string.Join(", ", gecerliOlmayanlar));
            }

            List<IsEmriMalzemeHareketi> seciliKabulSatirlari = _velnonix.IsEmriMalzemeHareketiDb.UretimIdIleBul(uretimId).Where(x => seciliIdler.Contains(x.Id)).ToList();

            int miktarHaneSayisiMamul = _velnonix.SistemAyarlari.MiktarHaneSayisiMamul;

            // Aynı üretim mamulünden birden fazla kabul satırının (ör: S+T1+T2) bölünmeden TAMAMI seçilmelidir; toplamlar üretimden giriş satırı miktarına eşit olmalı
            foreach (var grup in seciliKabulSatirlari.GroupBy(x => x.KayitId))
            {
                // Each group of kabul lines for one product row must match that row's quantity to
                // ship: lines of 3 and 2 give 5, which is accepted for 5 to ship and rejected for
                // 4. Both sides are rounded to the product decimals and compared within 1e-07.
                UretimFisSatirViewModel uretimdenGirisSatiri = mamuller.FirstOrDefault(x => x.UretimHareketId == grup.Key);

                if (uretimdenGirisSatiri == null)
                {
                    throw new InvalidOperationException($"Seçilen kabul satırının mamulü sevk edilecek mamuller arasında bulunmuyor. Üretim Mamul Id: {grup.Key}");
                }

                double kabulToplami = Math.Round(grup.Sum(x => x.Miktar), miktarHaneSayisiMamul);

                if (Math.Abs(kabulToplami - Math.Round(uretimdenGirisSatiri.Sevkedilecek, miktarHaneSayisiMamul)) > 1e-07)
                {
                    throw new InvalidOperationException($"[{uretimdenGirisSatiri.Kod}] sevk edilecek miktar ({uretimdenGirisSatiri.Sevkedilecek}) seçilen kabul satırlarının toplamına ({kabulToplami}) eşit olmalıdır. Kabul satırları parçalı sevk edilemez.");
                }
            }

            // Finds a product row with no selected kabul line at all.
            UretimFisSatirViewModel eksikKalanSatir = mamuller.FirstOrDefault(x => !seciliKabulSatirlari.Any(y => y.KayitId == x.UretimHareketId));

            if (eksikKalanSatir != null)
            {
                // Üretimden Giriş fişindeki tüm satırlar için kabul satırı seçilmiş olmalı (kısmen sevk engeli)
                throw new InvalidOperationException($"[{eksikKalanSatir.Kod}] için sevk edilecek kabul satırı seçilmedi");
            }

            return seciliKabulSatirlari;
        }

        /// <summary>
        /// Üretimden Giriş sevk fişi oluşturulduktan sonra seçilen kabul satırları ile ilişkili üretim seri/lot hareketlerine kabul-sevk takip kaydı yazar
        /// </summary>
        private void KabulSevkKayitlariniOlustur(int uretimId, int uretimdenGirisSevkFisiId, List<IsEmriMalzemeHareketi> seciliKabulSatirlari, int kullaniciId)
        {
            // Nothing is written when no kabul line was selected.
            if (seciliKabulSatirlari.Count == 0)
            {
                return;
            }

            if (uretimdenGirisSevkFisiId <= 0)
            {
                throw new InvalidOperationException("Üretimden giriş sevk fişi kaydedilemediği için kabul-sevk kayıtları oluşturulamadı");
            }

            // Lines of the product slip saved just before; each kabul line is tied to the line
            // whose UretimHareketId equals its KayitId.
            List<UretimFisSatir> uretimdenGirisSevkSatirlari = _velnonix.UretimFisSatirDb.UretimFisIdIleBul(uretimdenGirisSevkFisiId);

            // Plans are indexed by id, and only realized rows that carry a plan reference are
            // candidates for reuse.
            Dictionary<int, SeriLotPlanlanan> planlananlar = _velnonix.SeriLotPlanlananDb.UretimIdIleBul(uretimId).ToDictionary(x => x.Id, x => x);
            List<UretimSeriLot> hedefUretimSeriLotlar = _velnonix.UretimSeriLotDb.UretimIdIleBul(uretimId).Where(x => x.PlanlananId != null).ToList();
            Dictionary<int, UretimSeriLot> kabulSatiriSeriLotlari = new Dictionary<int, UretimSeriLot>();

            foreach (var kabulSatiri in seciliKabulSatirlari)
            {
                UretimFisSatir uretimdenGirisSatiri = uretimdenGirisSevkSatirlari.FirstOrDefault(x => x.UretimHareketId == kabulSatiri.KayitId);

                if (uretimdenGirisSatiri == null)
                {
                    throw new InvalidOperationException($"Kabul satırının sevk fişi satırı bulunamadı. Kabul Satırı Id: {kabulSatiri.Id}, Üretim Mamul Id: {kabulSatiri.KayitId}");
                }

                // Kabul (%100 İşçilik) seri/lot planlamasının gerçekleşenini seçilen sevk satırına bağla
                if (kabulSatiri.SeriLotPlanlananId != null && planlananlar.TryGetValue(kabulSatiri.SeriLotPlanlananId.Value, out SeriLotPlanlanan planlanan))
                {
                    // The realized copy that is not itself a shipment-slip line is reused. If it
                    // was already posted when the production was closed, linking it to the
                    // shipment would post it a second time, so this throws.
                    UretimSeriLot mevcut = hedefUretimSeriLotlar.FirstOrDefault(x => x.PlanlananId == planlanan.Id && !x.SevkFisiSatiriMi());

                    if (mevcut != null && mevcut.IslendiMi())
                    {
                        throw new InvalidOperationException($"[{planlanan.SeriLotKodu}] seri/lotu üretim kapatılırken Logo'ya işlenmiş; kabul satırı sevk fişiyle tekrar işlenemez. Kabul Satırı Id: {kabulSatiri.Id}");
                    }

                    // The realized row is moved onto the shipment slip line, with the kabul line's
                    // quantity as both Miktar and SNMIKTAR.
                    UretimSeriLot gerceklesenSeriLot = mevcut ?? planlanan.GerceklesenKopyaOlustur();

                    gerceklesenSeriLot.UretimFisId = uretimdenGirisSevkFisiId;
                    gerceklesenSeriLot.UretimFisSatiriId = uretimdenGirisSatiri.Id;
                    gerceklesenSeriLot.Miktar = kabulSatiri.Miktar;
                    gerceklesenSeriLot.SNMIKTAR = kabulSatiri.Miktar;

                    if (mevcut == null)
                    {
                        _velnonix.UretimSeriLotDb.Ekle(gerceklesenSeriLot);
                    }
                    else
                    {
                        _velnonix.UretimSeriLotDb.Guncelle(gerceklesenSeriLot);
                    }

                    // Records which realized row each kabul line received, for the tracking
                    // records below.
                    kabulSatiriSeriLotlari[kabulSatiri.Id] = gerceklesenSeriLot;
                }
            }

            // Saved before the tracking records are built, since they read the realized row's Id.
            if (kabulSatiriSeriLotlari.Count > 0)
            {
                _velnonix.SaveChanges();
            }

            // One timestamp is shared by all tracking records of this call.
            DateTime olusturmaTarihi = DateTime.Now;

            foreach (var kabulSatiri in seciliKabulSatirlari)
            {
                // First cannot miss here, because the earlier loop already threw for any kabul
                // line without a slip line.
                UretimFisSatir fisSatiri = uretimdenGirisSevkSatirlari.First(x => x.UretimHareketId == kabulSatiri.KayitId);
                kabulSatiriSeriLotlari.TryGetValue(kabulSatiri.Id, out UretimSeriLot seriLot);

                // SeriLotPlanlananId is stored only when a realized row was linked, so a kabul
                // line's plan id is not recorded when its plan was not found.
                _velnonix.KabulSevkDb.Ekle(new KabulSevk
                {
                    UretimId = uretimId,
                    IsEmriMalzemeHareketiId = kabulSatiri.Id,
                    UretimFisId = uretimdenGirisSevkFisiId,
                    UretimFisSatiriId = fisSatiri.Id,
                    SeriLotPlanlananId = seriLot != null ? kabulSatiri.SeriLotPlanlananId : null,
                    UretimSeriLotId = seriLot?.Id,
                    Miktar = kabulSatiri.Miktar,
                    OlusturanId = kullaniciId,
                    OlusturmaTarihi = olusturmaTarihi
                });
            }

            _velnonix.SaveChanges();

            // Gerçekleşen seri/lot miktarları artıp eksildiği için bağlı planlananların kalan (Plan - Gerçekleşen) miktarları yeniden hesaplanır
            _velnonix.ServiceContext.SeriLotService.UretimPlanKalanMiktarlariniYenile(uretimId);

            _logger.LogInformation("Kabul satırları sevk edildi. Üretim Id: {UretimId}, Sevk Fişi Id: {UretimFisId}, Kabul Satırı: {KabulAdet}, Gerçekleşene Aktarılan Seri/Lot: {SeriLotAdet}",
                uretimId, uretimdenGirisSevkFisiId, seciliKabulSatirlari.Count, kabulSatiriSeriLotlari.Count);
        }

        /// <summary>
        /// Sevk fişine bağlı kabul-sevk kayıtlarını temizler (sevk fişi silindiğinde planlama ekranında tekrar sevk edilebilsin diye).
        /// </summary>
        /// <returns>Silinen kabul-sevk kayıt sayısı</returns>
        public int SevkFisininKabulSevkKayitlariniSil(int uretimFisId)
        {
            // A non-positive slip id deletes nothing and returns 0.
            if (uretimFisId <= 0)
            {
                return 0;
            }

            List<KabulSevk> kabulSevkKayitlari = _velnonix.KabulSevkDb.UretimFisIdIleBul(uretimFisId);

            // Deletions are only queued here; this method does not call SaveChanges, so the
            // caller's save persists them.
            kabulSevkKayitlari.ForEach(x => _velnonix.KabulSevkDb.Sil(x));

            return kabulSevkKayitlari.Count;
        }

        /// <summary>
        /// Üretim için oluşturulan ERP fişlerini getirir
        /// </summary>
        public List<UretimKayitErpFisiViewModel> ErpFisleriniAl(int uretimId)
        {
            // Shipment types and posted Parcali types are listed together with journal and
            // cost-distribution journal slips.
            var turler = new List<UretimFisTur>()
            {
                UretimFisTur.SarfParcali,
                UretimFisTur.FireParcali,
                UretimFisTur.Muhasebe,
                UretimFisTur.Sarf,
                UretimFisTur.Fire,
                UretimFisTur.UretimdenGirisParcali,
                UretimFisTur.UretimdenGiris,
                UretimFisTur.MaliyetDagitimMuhasebeMahsup
            };

            // The quantity is the sum of the slip's line quantities, or 0 when the lines
            // collection is null, so journal slips without lines show 0.
            return _velnonix.UretimFisDb.UretimIdIleBul(uretimId).Where(x => turler.Contains(x.TUR)).Select(x => new UretimKayitErpFisiViewModel()
            {
                Tur = x.TUR,
                Tarih = x.TARIH,
                ErpFisNo = x.LFNO,
                Aciklama = x.ACK,
                Miktar = x.Satirlar?.Sum(s => s.Miktar) ?? 0,
            }).ToList();
        }

        /// <summary>
        /// Üretime ait tedarik fişlerini (Sipariş/Mal Alım) getirir
        /// </summary>
        public List<UretimKayitTedarikFisiViewModel> TedarikFisleriniAl(int uretimId, short firmaNo, short donemNo)
        {
            // Supply tracking rows are collapsed to one entry per ERP slip id; when several rows
            // point at the same slip, the highest Tur among them is kept.
            var result = new List<UretimKayitTedarikFisiViewModel>();

            // Bu üretimle ilişkili benzersiz tedarik fişleri
            var tedarikFisleri = _velnonix.TalepSipTakipDb.UretimReferansileBul(uretimId)
                .Where(x => x.ErpFisId > 0)
                .GroupBy(x => x.ErpFisId!.Value)
                .Select(g => new { ErpFisId = g.Key, Tur = g.Max(x => x.Tur) })
                .ToList();

            // With no linked supply slip, the ERP is not queried at all.
            if (tedarikFisleri.Count == 0)
            {
                return result;
            }

            var firmaContext = _velnonix.ErpContext.GetFirmContext(firmaNo);
            var periodContext = firmaContext.GetPeriodContext(donemNo);
            // The demand slip table name is derived from the period's order table name by
            // replacing ORFICHE with DEMANDFICHE, so it carries the same firm and period parts.
            string demandFicheTable = periodContext.TableName<LG_FFF_PP_ORFICHE>().Replace("ORFICHE", "DEMANDFICHE");

            // Only purchase orders and demand slips produce rows; entries of any other tracking
            // type are skipped.
            foreach (var fis in tedarikFisleri)
            {
                // Purchase orders are read through the typed order table, and an order that is not
                // found is skipped.
                if (fis.Tur == TalepSiparisTakipTuru.SatinAlmaSiparisi)
                {
                    var orFiche = periodContext.ORFICHE.IdIleBul(fis.ErpFisId);
                    if (orFiche != null)
                    {
                        var clcard = orFiche.CLIENTREF > 0 ? firmaContext.CLCARD.IdIleBul(orFiche.CLIENTREF) : null;

                        // Tur is returned as the text "1" for a purchase order and "2" for a
                        // demand slip.
                        result.Add(new UretimKayitTedarikFisiViewModel
                        {
                            Tur = "1",
                            ErpFisId = fis.ErpFisId,
                            ErpFisNo = orFiche.FICHENO,
                            Tarih = orFiche.DATE_,
                            BelgeNo = orFiche.DOCODE,
                            CariKodu = clcard?.CODE ?? string.Empty,
                            CariUnvani = clcard?.DEFINITION_ ?? string.Empty,
                            NetToplam = orFiche.NETTOTAL,
                            DokumanIzlemeNo = orFiche.DOCTRACKINGNR ?? string.Empty
                        });
                    }
                }
                else if (fis.Tur == TalepSiparisTakipTuru.TalepFisi)
                {
                    // The slip id is passed as a parameter; only the derived table name is built
                    // into the SQL text.
                    string sql = $"SELECT FICHENO, DATE_, DOCODE FROM {demandFicheTable} WHERE LOGICALREF = @LOGICALREF";
                    var parametreler = new Dictionary<string, object> { { "@LOGICALREF", fis.ErpFisId } };
                    DataTable dt = periodContext.Database.ExecuteDataTable(sql, parametreler);

                    // A DBNull DATE_ becomes a null date. Demand slips carry no customer or total
                    // here, so those fields are empty or 0.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];

                        result.Add(new UretimKayitTedarikFisiViewModel
                        {
                            Tur = "2",
                            ErpFisId = fis.ErpFisId,
                            ErpFisNo = row["FICHENO"]?.ToString() ?? string.Empty,
                            Tarih = row["DATE_"] != DBNull.Value ? Convert.ToDateTime(row["DATE_"]) : (DateTime?)null,
                            BelgeNo = row["DOCODE"]?.ToString() ?? string.Empty,
                            CariKodu = string.Empty,
                            CariUnvani = string.Empty,
                            NetToplam = 0,
                            DokumanIzlemeNo = string.Empty
                        });
                    }
                }
            }

            return result;
        }
    }
}
