/*
 * Creates, copies, saves, updates and deletes production orders together with their products,
 * consumptions, work orders, feature sets and values, attached files, lean-production receipts and
 * planning snapshots, doing all reads and writes through one VELNONIXUnitOfWork. A typical path is
 * UretimDTOOlustur to get a DTO, UretimiKopyalamayaHazirla when copying, then YeniKaydet or
 * DegistirKaydet, each of which opens a transaction, commits at the end and rolls back and
 * rethrows on an exception. DegistirKaydet stores the edited DTO in _guncelUretimDTO, and its
 * helpers read that field, so they depend on it being set first. YeniKaydet exposes the new
 * order's id through UretimIdAl.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Not stateless: _guncelUretimDTO is written by DegistirKaydet and read by its helpers, and
    /// UretimIdAl is written by YeniKaydet, and both keep their last values between calls on the
    /// same instance.
    /// </summary>
    public class UretimKayitService
    {
        /// <summary>
        /// Supplies the repositories (the ...Db members), the other services through
        /// ServiceContext, SistemAyarlari, and BeginTransaction, CommitTransaction,
        /// RollbackTransaction and SaveChanges.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;
        /// <summary>
        /// Used only in the catch block of UretimSil; the other save paths roll back and rethrow
        /// without logging.
        /// </summary>
        private readonly ILogger<UretimKayitService> _logger;
        /// <summary>
        /// The edited order during a DegistirKaydet call; UretimGuncelle, MamulleriGuncelle,
        /// SarflariGuncelle and IsEmirleriniGuncelle read it instead of taking it as a parameter,
        /// and UretimGuncelle removes blank rows from its lists.
        /// </summary>
        private UretimDTO _guncelUretimDTO;

        public UretimKayitService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<UretimKayitService>();
        }

        /// <summary>
        /// Picks the DTO source from bilgiler.Tur: copy and change load the stored order by
        /// UretimId and map it with UretimModelDtoModeleCevir, Recete and Teklif return the
        /// caller's prepared OlusacakUretimDTO instance, and any other kind returns an empty DTO.
        /// </summary>
        public UretimDTO UretimDTOOlustur(UretimOlusturmaBilgileri bilgiler)
        {
            // This first instance is replaced in every branch of the switch below.
            UretimDTO uretimDTO = new UretimDTO();
            switch (bilgiler.Tur)
            {
                case UretimOlusturmaTuru.UretimKopyala:
                case UretimOlusturmaTuru.UretimDegistir:
                    Uretim uretim = _velnonix.UretimDb.IdIleBul(bilgiler.UretimId);
                    uretimDTO = UretimModelDtoModeleCevir(uretim);
                    break;
                case UretimOlusturmaTuru.Recete:
                case UretimOlusturmaTuru.Teklif:
                    // The same object the caller passed is returned, not a copy, so setting
                    // Kopyala below also changes the caller's OlusacakUretimDTO.
                    uretimDTO = bilgiler.OlusacakUretimDTO;
                    break;
                default:
                    uretimDTO = new UretimDTO();
                    break;
            }
            // True for UretimKopyala and false for every other kind, UretimDegistir included;
            // YeniKaydet reads this flag to decide whether to clear ids and copy files.
            uretimDTO.Kopyala = bilgiler.Tur == UretimOlusturmaTuru.UretimKopyala;
            return uretimDTO;
        }

        /// <summary>
        /// Turns a loaded, saved order DTO into an unsaved copy in place. It returns without
        /// changes when the DTO is null or has Id 0, because there is no stored order to copy. The
        /// header is reset first, which fetches a new number, and then products, consumptions and
        /// work orders are reset. Lean receipts and the planning snapshot are not carried over.
        /// </summary>
        public void UretimiKopyalamayaHazirla(UretimDTO uretimDTO, short firmaNo, int kullaniciId)
        {
            if (uretimDTO == null || uretimDTO.Id == 0) { return; }

            uretimDTO.Kopyala = true;
            // Keeps the source id so YeniKaydet can copy the source's files after Id is cleared;
            // YeniKaydet uses it ahead of Id when it is not 0.
            uretimDTO.KopyalananUretimId = uretimDTO.Id;
            // Id 0 is what marks the order as new for the mapper and the insert in YeniKaydet.
            uretimDTO.Id = 0;
            UretimBilgileriniKopyalamayaHazirla(uretimDTO, firmaNo, kullaniciId);
            UretimMamulleriniKopyalamayaHazirla(uretimDTO, kullaniciId);
            UretimSarflariniKopyalamayaHazirla(uretimDTO);
            UretimIsEmirleriniKopyalamayaHazirla(uretimDTO, kullaniciId);
            // The copy starts with an empty receipt list and a null planning snapshot; YeniKaydet
            // creates a new snapshot only if PlanlamaDurumu is Planlandi.
            uretimDTO.YalinUretimFisleri = new List<YalinUretimFisi>();
            uretimDTO.PlanlananUretim = null;
        }

        /// <summary>
        /// Gives the copy a fresh identity: one new number from UretimService is used for UretimNo,
        /// BelgeNo, GrupNo and AnaUretimNo, and all four dates get the same current instant. Status
        /// and planning status come from system settings, and ERP, warehouse, reservation, quality,
        /// offer and project links are reset. Feature records are rebuilt so the copy does not
        /// reuse the source's records.
        /// </summary>
        private void UretimBilgileriniKopyalamayaHazirla(UretimDTO uretimDTO, short firmaNo, int kullaniciId)
        {
            DateTime gecerliZaman = DateTime.Now;
            // The number is requested per firm number; the same string is then assigned to the
            // four number fields below.
            string uretimNo = _velnonix.ServiceContext.UretimService.YeniUretimNoAl(firmaNo);
            uretimDTO.UretimNo = uretimNo;
            uretimDTO.BelgeNo = uretimNo;
            uretimDTO.GrupNo = uretimNo;
            uretimDTO.AnaUretimNo = uretimNo;
            // A null parent here is replaced in YeniKaydet, which points the new order to its own
            // id after the first save.
            uretimDTO.UstUretimId = null;
            uretimDTO.SiralamaNo = 0;
            uretimDTO.KayitTarihi = gecerliZaman;
            uretimDTO.BaslangicTarihi = gecerliZaman;
            uretimDTO.BitisTarihi = gecerliZaman;
            uretimDTO.TerminTarihi = gecerliZaman;
            // The default status setting is stored as a number and is cast to UretimDurumu here.
            uretimDTO.Durum = (UretimDurumu)_velnonix.SistemAyarlari.VarsayilanUretimDurumu;
            uretimDTO.PlanlamaDurumu = _velnonix.SistemAyarlari.UretimPlanlamaDurumu;
            uretimDTO.ERPFisiIslendi = 0;
            uretimDTO.AMBFIS = 0;
            uretimDTO.RezerveDurumu = 0;
            uretimDTO.KaliteKontrolSonuc = UretimKaliteKontrolSonucu.Tanimsiz;
            uretimDTO.UretimdenGirisCikisEsitlikDurumu = UretimdenGirisCikisEsitlikDurumu.MiktarYok;
            uretimDTO.TeklifId = 0;
            uretimDTO.TeklifNo = string.Empty;
            uretimDTO.SOLRETORProjeId = 0;
            // Called after the number, dates and status have been reset, so the service is handed
            // a DTO that already carries the copy's values rather than the source's.
            uretimDTO.UretimIzlemeNo = _velnonix.ServiceContext.UretimService.UretimIzlemeNumarasiOlustur(uretimDTO);
            // IhracatYapiliyorMu is nullable; null counts as false, which gives an empty
            // description. Otherwise the new UretimNo or the copied SiparisNo is used, depending
            // on the system setting.
            uretimDTO.IhracatAciklamasi = IhracatAciklamasiAl(uretimDTO.IhracatYapiliyorMu.GetValueOrDefault(), uretimDTO.UretimNo, uretimDTO.SiparisNo);
            // A new record with only Modul, Tur and OzellikSetiId copied; its keys are filled in
            // by YeniKaydet once the new order id exists.
            uretimDTO.OzellikSeti = OzellikSetiKaydiniKopyala(uretimDTO.OzellikSeti);
            uretimDTO.OzellikDegerleri = OzellikDegerKayitlariniKopyala(uretimDTO.OzellikDegerleri, kullaniciId);
        }

        /// <summary>
        /// Resets the id, order link, status, completion figures and control flag of each product,
        /// and rebuilds its feature set and values. Mamuller is enumerated directly, so it must not
        /// be null.
        /// </summary>
        private void UretimMamulleriniKopyalamayaHazirla(UretimDTO uretimDTO, int kullaniciId)
        {
            foreach (UretimMamulDTO uretimMamulDTO in uretimDTO.Mamuller)
            {
                uretimMamulDTO.Id = 0;
                uretimMamulDTO.UretimId = 0;
                uretimMamulDTO.Durum = 0;
                uretimMamulDTO.TamamlananMiktar = 0;
                uretimMamulDTO.TamamlananOran = 0;
                uretimMamulDTO.Kontrol = 0;
                // MamulBilesenVarMi is a string, and the copy gets an empty string rather than a
                // flag value.
                uretimMamulDTO.MamulBilesenVarMi = string.Empty;
                uretimMamulDTO.OzellikSeti = OzellikSetiKaydiniKopyala(uretimMamulDTO.OzellikSeti);
                uretimMamulDTO.OzellikDegerleri = OzellikDegerKayitlariniKopyala(uretimMamulDTO.OzellikDegerleri, kullaniciId);
            }
        }

        /// <summary>
        /// Clears ids, the order link, control, reservation and warehouse-check fields on each
        /// consumption; codes, quantities and costs stay as copied.
        /// </summary>
        private void UretimSarflariniKopyalamayaHazirla(UretimDTO uretimDTO)
        {
            foreach (UretimSarfDTO uretimSarfDTO in uretimDTO.Sarflar)
            {
                uretimSarfDTO.Id = 0;
                uretimSarfDTO.UretimId = 0;
                uretimSarfDTO.Kontrol = 0;
                uretimSarfDTO.RezervDurum = 0;
                uretimSarfDTO.MiktarDepoKontrol = 0;
            }
        }

        /// <summary>
        /// Drops cancelled (Iptal) and scrapped (Zayi) work orders, then resets each remaining one
        /// to Beklemede with no history, zero time counters and rebuilt feature records.
        /// </summary>
        private void UretimIsEmirleriniKopyalamayaHazirla(UretimDTO uretimDTO, int kullaniciId)
        {
            // RemoveAll changes the DTO's own list in place, so the dropped work orders are also
            // gone from the caller's DTO.
            uretimDTO.IsEmirleri.RemoveAll(x => x.Islem == IsEmriIslemTuru.Iptal || x.Islem == IsEmriIslemTuru.Zayi);

            foreach (IsEmriDTO isEmriDTO in uretimDTO.IsEmirleri)
            {
                // Machines are prepared with work order id 0 here; YeniKaydet prepares them again
                // with the real id after the work order has been saved.
                isEmriDTO.Makineler = _velnonix.ServiceContext.MakineService.IsEmriMakineleriniKopyalamayaHazirla(isEmriDTO.Makineler, 0);
                isEmriDTO.Id = 0;
                isEmriDTO.UretimId = 0;
                isEmriDTO.Durum = IsEmriDurumu.Beklemede;
                isEmriDTO.KaliteKontrolSonuc = IsEmriKaliteKontrolSonucu.Tanimsiz;
                isEmriDTO.StatuId = 0;
                isEmriDTO.OPRTREF = 0;
                isEmriDTO.RevizeReferansi = 0;
                // Active and passive hour, minute and second counters are all zeroed so the copy
                // reports no elapsed time.
                isEmriDTO.AktifSaat = 0;
                isEmriDTO.AktifDakika = 0;
                isEmriDTO.AktifSaniye = 0;
                isEmriDTO.PasifSaat = 0;
                isEmriDTO.PasifDakika = 0;
                isEmriDTO.PasifSaniye = 0;
                isEmriDTO.SonHareketTarihi = null;
                isEmriDTO.Gerekce = null;
                // Status history, material movements and process quality entries are replaced with
                // empty lists rather than cleared, so the source's list instances are not shared
                // or changed.
                isEmriDTO.DurumHareketleri = new List<IsEmriDurumHareketi>();
                isEmriDTO.MalzemeHareketleri = new List<IsEmriMalzemeHareketi>();
                isEmriDTO.ProsesKaliteKontrolFormGirisleri = new List<ProsesKaliteKontrolFormGirisi>();
                isEmriDTO.OzellikSeti = OzellikSetiKaydiniKopyala(isEmriDTO.OzellikSeti);
                isEmriDTO.OzellikDegerlerKayitlari = OzellikDegerKayitlariniKopyala(isEmriDTO.OzellikDegerlerKayitlari, kullaniciId);
            }
        }

        /// <summary>
        /// Returns null for null, meaning no feature set. Otherwise it returns a new record
        /// carrying Modul, Tur and OzellikSetiId, with Id and the KayitId and ModulKayitId keys
        /// left at their defaults so that saving it inserts a new row.
        /// </summary>
        private OzellikSetiKayitlari OzellikSetiKaydiniKopyala(OzellikSetiKayitlari kaynak)
        {
            if (kaynak == null) { return null; }

            return new OzellikSetiKayitlari
            {
                Modul = kaynak.Modul,
                Tur = kaynak.Tur,
                OzellikSetiId = kaynak.OzellikSetiId,
            };
        }

        /// <summary>
        /// Null becomes an empty list rather than null, so the ForEach calls in YeniKaydet still
        /// run. Each value becomes a new record stamped with the current time and the given user;
        /// the source Id and keys are not copied.
        /// </summary>
        private List<OzellikDegerKayitlari> OzellikDegerKayitlariniKopyala(List<OzellikDegerKayitlari> kaynakDegerler, int kullaniciId)
        {
            if (kaynakDegerler == null) { return new List<OzellikDegerKayitlari>(); }

            return kaynakDegerler.Select(kaynak => new OzellikDegerKayitlari
            {
                Modul = kaynak.Modul,
                Tur = kaynak.Tur,
                OzellikId = kaynak.OzellikId,
                OperasyonId = kaynak.OperasyonId,
                OzellikSetId = kaynak.OzellikSetId,
                OzellikDeger = kaynak.OzellikDeger,
                OlusturulmaTarihi = DateTime.Now,
                Olusturan = kullaniciId,
            }).ToList();
        }

        /// <summary>
        /// Inserts a new order and its children inside one transaction. The header is saved first
        /// to get its id, then header features, products, consumptions, operation links and work
        /// orders are added. After that it completes work orders, notifies, copies files and
        /// creates a planning snapshot where needed, then saves, updates the entry and exit balance
        /// and commits. On any exception it rolls back and rethrows the original exception.
        /// </summary>
        public void YeniKaydet(UretimDTO uretimDTO, int kullaniciId)
        {
            try
            {
                _velnonix.BeginTransaction();

                // Rows whose code is empty or null are removed from the caller's lists before
                // mapping, so they are neither saved nor used for file copying.
                uretimDTO.Mamuller.RemoveAll(x => x.MamulKodu == "" || x.MamulKodu == null);
                uretimDTO.Sarflar.RemoveAll(x => x.SarfKodu == "" || x.SarfKodu == null);

                // Read before UretimIdleriniSil clears Id. Example: a DTO prepared by
                // UretimiKopyalamayaHazirla has Id 0 and KopyalananUretimId 42, which gives 42; a
                // DTO loaded with Id 42 and Kopyala set but not prepared has KopyalananUretimId 0,
                // which also gives 42.
                int kopyalananUretimId = uretimDTO.KopyalananUretimId != 0 ? uretimDTO.KopyalananUretimId : uretimDTO.Id;
                if (uretimDTO.Kopyala)
                {
                    // Ids are cleared after the source id is captured; if these two steps are
                    // swapped, the source id becomes 0 and no files are copied.
                    UretimIdleriniSil(uretimDTO);
                }

                Uretim uretim = UretimMapper.UretimDtoToEntity(uretimDTO);

                _velnonix.UretimDb.Ekle(uretim);
                // This save gives uretim.Id its generated value, which the next lines use as the
                // parent id and as the key of the feature records.
                _velnonix.SaveChanges();

                // A new order is its own parent: UstUretimId is set to its own freshly generated
                // id.
                uretim.UstUretimId = uretim.Id;
                _velnonix.UretimDb.Guncelle(uretim);

                if (uretimDTO.OzellikSeti != null)
                {
                    // The header feature set uses the order id for both KayitId and ModulKayitId.
                    // OzellikDegerleri is enumerated directly when a set exists, so it must not be
                    // null then; copies get an empty list from OzellikDegerKayitlariniKopyala.
                    uretimDTO.OzellikSeti.KayitId = uretim.Id;
                    uretimDTO.OzellikSeti.ModulKayitId = uretim.Id;
                    _velnonix.OzellikSetiKayitlariDb.Ekle(uretimDTO.OzellikSeti);

                    uretimDTO.OzellikDegerleri.ForEach(x =>
                    {
                        x.KayitId = uretim.Id;
                        x.ModulKayitId = uretim.Id;
                        _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                    });
                }

                _velnonix.SaveChanges();

                foreach (UretimMamulDTO mamulDTO in uretimDTO.Mamuller)
                {
                    UretimMamul mamul = UretimMapper.UretimMamulDtoToEntity(mamulDTO);
                    // The product is linked through the navigation property and added to
                    // uretim.Mamuller, which UretimPlanlamaBilgileriniKaydet later walks.
                    mamul.Uretim = uretim;
                    _velnonix.UretimMamulDb.Ekle(mamul);
                    uretim.Mamuller.Add(mamul);
                    // Saved one product at a time so mamul.Id exists for its feature records:
                    // KayitId is the product id, and ModulKayitId is the order id that UretimSil
                    // filters on.
                    _velnonix.SaveChanges();

                    if (mamulDTO.OzellikSeti != null)
                    {
                        mamulDTO.OzellikSeti.KayitId = mamul.Id;
                        mamulDTO.OzellikSeti.ModulKayitId = uretim.Id;
                        _velnonix.OzellikSetiKayitlariDb.Ekle(mamulDTO.OzellikSeti);
                        mamulDTO.OzellikDegerleri.ForEach(x =>
                        {
                            x.KayitId = mamul.Id;
                            x.ModulKayitId = uretim.Id;
                            _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                        });
                    }
                }

                // Consumptions are added without a save per row, since no consumption id is
                // needed; the operation links below use SarfERPId and the order id.
                foreach (UretimSarfDTO sarfDTO in uretimDTO.Sarflar)
                {
                    UretimSarf sarf = UretimMapper.UretimSarfDtoToEntity(sarfDTO);
                    sarf.Uretim = uretim;
                    _velnonix.UretimSarfDb.Ekle(sarf);
                    uretim.Sarflar.Add(sarf);
                }

                // A null SarfOperasyonTanimlari also passes this test, because null differs from
                // the empty string; GuncelSarfOperasyonTanimListesiniGetir then skips null and
                // whitespace entries.
                if (uretimDTO.Sarflar.Any(x => x.SarfOperasyonTanimlari != ""))
                {
                    List<SarfOperasyonTanim> guncelListe = GuncelSarfOperasyonTanimListesiniGetir(uretimDTO.Sarflar, uretim.Id);
                    _velnonix.SarfOperasyonTanimDb.TopluEkleGuncelleSil(SarfOperasyonTanimTur.Uretim, uretim.Id, guncelListe);
                }

                foreach (IsEmriDTO isEmriDTO in uretimDTO.IsEmirleri)
                {
                    IsEmri isEmri = UretimMapper.IsEmriDtoToEntity(isEmriDTO);
                    // Id is forced to 0 so the mapped work order is inserted even if the DTO still
                    // carries an id.
                    isEmri.Id = 0;
                    isEmri.Uretim = uretim;
                    _velnonix.IsEmriDb.Ekle(isEmri);
                    uretim.IsEmirleri.Add(isEmri);
                    // Saved per work order so isEmri.Id is available for its feature records and
                    // for its machine list.
                    _velnonix.SaveChanges();

                    if (isEmriDTO.OzellikSeti != null)
                    {
                        isEmriDTO.OzellikSeti.KayitId = isEmri.Id;
                        isEmriDTO.OzellikSeti.ModulKayitId = uretim.Id;
                        _velnonix.OzellikSetiKayitlariDb.Ekle(isEmriDTO.OzellikSeti);
                    }

                    // Unlike the header and products, the values here are saved whether or not a
                    // feature set exists, and a null list is skipped through the null-conditional
                    // call.
                    isEmriDTO.OzellikDegerlerKayitlari?.ForEach(x =>
                    {
                        x.KayitId = isEmri.Id;
                        x.ModulKayitId = uretim.Id;
                        _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                    });

                    // The machines are prepared again with the real work order id and then written
                    // in bulk for that id.
                    isEmri.Makineler = _velnonix.ServiceContext.MakineService.IsEmriMakineleriniKopyalamayaHazirla(isEmri.Makineler, isEmri.Id);
                    _velnonix.IsEmriMakineDb.TopluEkleGuncelleSil(isEmri.Id, isEmri.Makineler);
                }

                // Üretim tipi Genel ise is emirlerini tamamlandı yapıyoruz.
                if (uretim.Durum == UretimDurumu.Tamamlandi)
                {
                    // Called after all work orders have been added, with the order id and the
                    // user.
                    _velnonix.ServiceContext.IsEmriService.TumIsEmirleriniTamamlandiYap(uretim.Id, kullaniciId);
                }

                // Assigned before the notification, file copy, final save and commit; callers read
                // it after YeniKaydet returns.
                UretimIdAl = uretim.Id;

                _velnonix.ServiceContext.NotificationService.UretimEklendi(uretim.Id, uretimDTO.UretimAciklamasi, kullaniciId);

                if (uretimDTO.Kopyala)
                {
                    // Uses the id captured before the ids were cleared, so files come from the
                    // source order.
                    UretimDokumanlariniKopyala(kopyalananUretimId, uretim);
                }

                // A null planning status counts as the enum's default and creates no snapshot;
                // only Planlandi does.
                if (uretimDTO.PlanlamaDurumu.GetValueOrDefault() == UretimPlanlamaDurumu.Planlandi)
                {
                    // The snapshot reads uretim.Mamuller and uretim.Sarflar, which were filled in
                    // the loops above.
                    UretimPlanlamaBilgileriniKaydet(uretim);
                }

                // The snapshot rows and the remaining pending changes are written before the
                // balance update runs for this order.
                _velnonix.SaveChanges();

                _velnonix.ServiceContext.IsEmriMalzemeHareketiService.UretimdenGirisCikisEsitlikDurumunuGuncelle(uretim.Id);

                _velnonix.CommitTransaction();
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its stack trace; unlike UretimSil, this
                // method neither logs nor wraps it.
                _velnonix.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Builds operation links from consumptions of type Malzeme only, splitting
        /// SarfOperasyonTanimlari on commas. Example: "3,7" on a consumption with SarfERPId 15
        /// gives two rows (15, operation 3) and (15, operation 7), both keyed to the order. Spaces
        /// around a number are accepted by Convert.ToInt32, but an empty piece such as in "3,,7"
        /// throws FormatException, which reaches the caller's rollback.
        /// </summary>
        private List<SarfOperasyonTanim> GuncelSarfOperasyonTanimListesiniGetir(List<UretimSarfDTO> sarflarDTO, int uretimId)
        {
            List<SarfOperasyonTanim> lstGuncelSarfOperasyonTanim = new List<SarfOperasyonTanim>();

            foreach (UretimSarfDTO sarfDTO in sarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                if (!string.IsNullOrWhiteSpace(sarfDTO.SarfOperasyonTanimlari))
                {
                    string[] operasyonIdleri = sarfDTO.SarfOperasyonTanimlari.Split(',');
                    foreach (string operasyonId in operasyonIdleri)
                    {
                        SarfOperasyonTanim x = new SarfOperasyonTanim()
                        {
                            Tur = SarfOperasyonTanimTur.Uretim,
                            KayitId = uretimId,
                            SarfErpId = sarfDTO.SarfERPId,
                            OperasyonId = Convert.ToInt32(operasyonId),
                        };
                        lstGuncelSarfOperasyonTanim.Add(x);
                    }
                }
            }
            // An empty list is returned when no consumption carries links; DegistirKaydet still
            // passes it on.
            return lstGuncelSarfOperasyonTanim;
        }

        /// <summary>
        /// Clears the header, product, consumption and work order ids and order links, and prepares
        /// machines with id 0, so that everything is inserted as new. Numbers, dates, status and
        /// features are left as they are.
        /// </summary>
        private void UretimIdleriniSil(UretimDTO uretimDTO)
        {
            uretimDTO.Id = 0;
            uretimDTO.Mamuller.ForEach(x => { x.Id = 0; x.UretimId = 0; });
            uretimDTO.Sarflar.ForEach(x => { x.Id = 0; x.UretimId = 0; });
            uretimDTO.IsEmirleri.ForEach(x => { x.Id = 0; x.UretimId = 0; x.Makineler = _velnonix.ServiceContext.MakineService.IsEmriMakineleriniKopyalamayaHazirla(x.Makineler, 0); });
        }

        /// <summary>
        /// Deletes an order and its dependants in one transaction. Products, consumptions, work
        /// orders, feature records, files and operation links are loaded first, and then product
        /// components are removed through MamulBilesenService. The rest are marked for deletion, a
        /// notification is sent, and the changes are saved once and committed. Feature records are
        /// found by ModulKayitId, which YeniKaydet sets to the order id for header, product and
        /// work order records alike.
        /// </summary>
        public void UretimSil(int uretimId, int kullaniciId)
        {
            try
            {
                _velnonix.BeginTransaction();
                Uretim uretim = _velnonix.UretimDb.IdIleBul(uretimId);
                List<UretimMamul> mamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);
                List<UretimSarf> sarflar = _velnonix.UretimSarfDb.UretimIdIleBul(uretimId);
                List<IsEmri> isEmirleri = _velnonix.IsEmriDb.UretimIdIleBul(uretimId);

                List<OzellikSetiKayitlari> ozellikSetKayitlari = _velnonix.OzellikSetiKayitlariDb.Bul(new OzellikSetiKayitlariFiltre
                {
                    Modul = OzellikModul.Uretim,
                    ModulKayitId = uretimId,
                });

                List<OzellikDegerKayitlari> ozellikDegerKayitlari = _velnonix.OzellikDegerKayitlariDb.Bul(new OzellikDegerKayitlariFiltre
                {
                    Modul = OzellikModul.Uretim,
                    ModulKayitId = uretimId,
                });

                // Files are read from the order's own file database by order id: product files
                // (UretimMamul) and raw-material files (UretimHammadde) together.
                List<Dosya> dosyalar = _velnonix.DosyaDb.Bul(uretim.DosyaVeritabani, DosyaTuru.UretimMamul, uretimId);
                List<Dosya> kaliteKontrolDosyalari = _velnonix.DosyaDb.Bul(uretim.DosyaVeritabani, DosyaTuru.UretimHammadde, uretimId);
                List<Dosya> tumDosyalar = dosyalar.Concat(kaliteKontrolDosyalari).ToList();

                List<SarfOperasyonTanim> sarfOperasyonTanimlari = _velnonix.SarfOperasyonTanimDb.Bul(SarfOperasyonTanimTur.Uretim, new SarfOperasyonTanimFiltre
                {
                    KayitId = uretimId,
                });

                // Product components are removed through the service before the order itself is
                // marked for deletion.
                _velnonix.ServiceContext.MamulBilesenService.UretimBilesenleriniUretimIdIleSil(uretimId);
                // All deletions are only marked here and are written by the single SaveChanges
                // below, inside the transaction; only the files are deleted at once, in the
                // order's file database, inside the same transaction.
                _velnonix.UretimDb.Sil(uretim);

                mamuller.ForEach(x => _velnonix.UretimMamulDb.Sil(x));
                sarflar.ForEach(x => _velnonix.UretimSarfDb.Sil(x));
                isEmirleri.ForEach(x => _velnonix.IsEmriDb.Sil(x));
                ozellikSetKayitlari.ForEach(x => _velnonix.OzellikSetiKayitlariDb.Sil(x));
                ozellikDegerKayitlari.ForEach(x => _velnonix.OzellikDegerKayitlariDb.Sil(x));
                tumDosyalar.ForEach(x => _velnonix.DosyaDb.Sil(uretim.DosyaVeritabani, x.Id));
                sarfOperasyonTanimlari.ForEach(x => _velnonix.SarfOperasyonTanimDb.Sil(x));
                // The notification uses the id and description from the entity loaded at the
                // start, before SaveChanges removes the row.
                _velnonix.ServiceContext.NotificationService.UretimSilindi(uretim.Id, uretim.UretimAciklamasi, kullaniciId);
                _velnonix.SaveChanges();
                _velnonix.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Logs, rolls back, and rethrows as VELNONIXException with the original as the
                // inner exception.
                _logger.LogError(ex, "Üretim silinirken hata oluştu, silme iptal edildi. UretimId: {UretimId}, KullaniciId: {KullaniciId}", uretimId, kullaniciId);
                // The rollback comes after logging, and the VELNONIXException carries the original
                // message.
                _velnonix.RollbackTransaction();
                throw new VELNONIXException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Id of the order last inserted by YeniKaydet on this instance; it is 0 until YeniKaydet
        /// assigns it.
        /// </summary>
        public int UretimIdAl { get; private set; }

        /// <summary>
        /// Saves an edit by comparing eskiUretim, the order as loaded, with guncelUretimDTO, the
        /// edited order, and adding, updating or deleting rows to match. Header, products,
        /// consumptions, work orders, planning snapshot, lean receipts and operation links are
        /// handled in that order before one save. Planning status sync, serial/lot cleanup, work
        /// order completion and the balance update run after that save.
        /// </summary>
        public void DegistirKaydet(UretimDTO eskiUretim, UretimDTO guncelUretimDTO, int kullaniciId)
        {
            // Set before the transaction starts so the helpers below read this call's edited DTO.
            _guncelUretimDTO = guncelUretimDTO;

            try
            {
                _velnonix.BeginTransaction();

                // Must run first: it removes blank-code rows from _guncelUretimDTO, and the
                // product and consumption comparisons below work on those trimmed lists. Example:
                // a product with Id 6 whose code was cleared is removed here and then lands in the
                // delete list of MamulleriGuncelle.
                Uretim guncelUretim = UretimGuncelle(eskiUretim);
                MamulleriGuncelle(eskiUretim, guncelUretim);
                SarflariGuncelle(eskiUretim, guncelUretim);
                IsEmirleriniGuncelle(eskiUretim, guncelUretim, kullaniciId);
                PlanlamaBilgileriniGuncelle(eskiUretim, guncelUretim);
                YalinUretimBilgileriniGuncelle(eskiUretim, guncelUretimDTO);

                // Links are rebuilt from the edited consumptions and passed for this order even
                // when the list is empty.
                List<SarfOperasyonTanim> guncelListe = GuncelSarfOperasyonTanimListesiniGetir(guncelUretimDTO.Sarflar, eskiUretim.Id);
                _velnonix.SarfOperasyonTanimDb.TopluEkleGuncelleSil(SarfOperasyonTanimTur.Uretim, eskiUretim.Id, guncelListe);

                _velnonix.ServiceContext.NotificationService.UretimDegistirildi(_guncelUretimDTO.Id, _guncelUretimDTO.UretimAciklamasi, kullaniciId);
                // Everything marked by the helpers above is written here, before the planning
                // services run for this order.
                _velnonix.SaveChanges();

                // When the planning status changed, the work orders are adapted to the new status;
                // otherwise the order's planning status is derived again through
                // UretimPlanlamaDurumunuTuret.
                if (eskiUretim.PlanlamaDurumu != guncelUretimDTO.PlanlamaDurumu)
                {
                    _velnonix.ServiceContext.PlanlamaDurumuService.IsEmirleriniUretimDurumunaUyarla(guncelUretimDTO.Id, guncelUretimDTO.PlanlamaDurumu);
                }
                else
                {
                    _velnonix.ServiceContext.PlanlamaDurumuService.UretimPlanlamaDurumunuTuret(guncelUretimDTO.Id);
                }

                // Runs after the save, using the edited order's id.
                _velnonix.ServiceContext.SeriLotService.GecersizUretimSeriLotlariniSil(_guncelUretimDTO.Id);

                // Üretim tipi Genel ise is emirlerini tamamlandı yapıyoruz.
                if (guncelUretimDTO.Durum == UretimDurumu.Tamamlandi)
                {
                    _velnonix.ServiceContext.IsEmriService.TumIsEmirleriniTamamlandiYap(guncelUretimDTO.Id, kullaniciId);
                    // This extra save follows the completion of work orders and comes before the
                    // balance update.
                    _velnonix.SaveChanges();
                }

                _velnonix.ServiceContext.IsEmriMalzemeHareketiService.UretimdenGirisCikisEsitlikDurumunuGuncelle(_guncelUretimDTO.Id);

                _velnonix.CommitTransaction();
            }
            catch (Exception)
            {
                // Rolls back and rethrows the original exception, as YeniKaydet does.
                _velnonix.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Removes blank rows, maps the edited DTO to a new entity and marks the header as updated.
        /// Feature sets fall into four cases: a new set with no old one inserts the set and its
        /// values; both present updates the set and syncs old values against new ones; an old set
        /// with no new one deletes the old set and its values; neither does nothing.
        /// </summary>
        private Uretim UretimGuncelle(UretimDTO eskiUretim)
        {
            // These RemoveAll calls change the lists of _guncelUretimDTO, which is the caller's
            // DTO object.
            _guncelUretimDTO.Mamuller.RemoveAll(x => x.MamulKodu == "" || x.MamulKodu == null);
            _guncelUretimDTO.Sarflar.RemoveAll(x => x.SarfKodu == "" || x.SarfKodu == null);

            Uretim guncelUretim = UretimMapper.UretimDtoToEntity(_guncelUretimDTO);
            _velnonix.UretimDb.Guncelle(guncelUretim);

            if (_guncelUretimDTO.OzellikSeti != null)
            {
                // The keys are set to the order id before either branch, so both the insert and
                // the update write them.
                _guncelUretimDTO.OzellikSeti.KayitId = _guncelUretimDTO.Id;
                _guncelUretimDTO.OzellikSeti.ModulKayitId = _guncelUretimDTO.Id;
                _guncelUretimDTO.OzellikDegerleri.ForEach(x =>
                {
                    x.KayitId = _guncelUretimDTO.Id;
                    x.ModulKayitId = _guncelUretimDTO.Id;
                });

                if (eskiUretim.OzellikSeti == null)
                {
                    _velnonix.OzellikSetiKayitlariDb.Ekle(_guncelUretimDTO.OzellikSeti);
                    _guncelUretimDTO.OzellikDegerleri.ForEach(x =>
                    {
                        _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                    });
                }
                else
                {
                    _velnonix.OzellikSetiKayitlariDb.Guncelle(_guncelUretimDTO.OzellikSeti);
                    _velnonix.OzellikDegerKayitlariDb.TopluEkleGuncelleSil(eskiUretim.OzellikDegerleri, _guncelUretimDTO.OzellikDegerleri);
                }
            }
            else
            {
                if (eskiUretim.OzellikSeti != null)
                {
                    _velnonix.OzellikSetiKayitlariDb.Sil(eskiUretim.OzellikSeti);
                    eskiUretim.OzellikDegerleri.ForEach(x =>
                    {
                        _velnonix.OzellikDegerKayitlariDb.Sil(x);
                    });
                }
            }

            // The returned entity is the parent that later helpers link new products and work
            // orders to.
            return guncelUretim;
        }

        /// <summary>
        /// Sorts the edited products by Id: 0 means add, above 0 means update, and an old product
        /// whose Id is missing from the edited list is deleted. Example: old ids {5, 6} and edited
        /// ids {0, 6} add the new product, update 6 and delete 5.
        /// </summary>
        private void MamulleriGuncelle(UretimDTO eskiUretim, Uretim guncelUretim)
        {
            List<UretimMamulDTO> eklenecekMamuller = _guncelUretimDTO.Mamuller.Where(x => x.Id == 0).ToList();
            List<UretimMamulDTO> guncellenecekMamuller = _guncelUretimDTO.Mamuller.Where(x => x.Id > 0).ToList();
            List<UretimMamulDTO> silinecekMamuller = eskiUretim.Mamuller.Where(x => !_guncelUretimDTO.Mamuller.Any(y => y.Id == x.Id)).ToList();

            foreach (UretimMamulDTO mamulDTO in eklenecekMamuller)
            {
                UretimMamul mamul = UretimMapper.UretimMamulDtoToEntity(mamulDTO);
                mamul.Uretim = guncelUretim;
                _velnonix.UretimMamulDb.Ekle(mamul);
                // Saved per added product so mamul.Id is set before its feature records are keyed
                // to it.
                _velnonix.SaveChanges();

                if (mamulDTO.OzellikSeti != null)
                {
                    mamulDTO.OzellikSeti.KayitId = mamul.Id;
                    mamulDTO.OzellikSeti.ModulKayitId = guncelUretim.Id;
                    _velnonix.OzellikSetiKayitlariDb.Ekle(mamulDTO.OzellikSeti);
                    mamulDTO.OzellikDegerleri.ForEach(x =>
                    {
                        x.KayitId = mamul.Id;
                        x.ModulKayitId = guncelUretim.Id;
                        _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                    });
                }
            }

            foreach (UretimMamulDTO mamulDTO in guncellenecekMamuller)
            {
                UretimMamul mamul = UretimMapper.UretimMamulDtoToEntity(mamulDTO);
                _velnonix.UretimMamulDb.Guncelle(mamul);

                // The stored version of the product is used to choose between inserting and
                // updating its feature set.
                UretimMamulDTO eskiMamulDTO = eskiUretim.Mamuller.Find(x => x.Id == mamulDTO.Id);

                if (mamulDTO.OzellikSeti != null)
                {
                    mamulDTO.OzellikSeti.KayitId = mamul.Id;
                    // ModulKayitId comes from the mapped product's UretimId here, while the add
                    // loop above uses guncelUretim.Id.
                    mamulDTO.OzellikSeti.ModulKayitId = mamul.UretimId;
                    mamulDTO.OzellikDegerleri.ForEach(x =>
                    {
                        x.KayitId = mamul.Id;
                        x.ModulKayitId = mamul.UretimId;
                    });

                    if (eskiMamulDTO.OzellikSeti == null)
                    {
                        _velnonix.OzellikSetiKayitlariDb.Ekle(mamulDTO.OzellikSeti);
                        mamulDTO.OzellikDegerleri.ForEach(x =>
                        {
                            _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                        });
                    }
                    else
                    {
                        _velnonix.OzellikSetiKayitlariDb.Guncelle(mamulDTO.OzellikSeti);
                        // Old and new value lists are handed to the repository's bulk method for
                        // this product.
                        _velnonix.OzellikDegerKayitlariDb.TopluEkleGuncelleSil(eskiMamulDTO.OzellikDegerleri, mamulDTO.OzellikDegerleri);
                    }
                }
                else
                {
                    if (eskiMamulDTO.OzellikSeti != null)
                    {
                        _velnonix.OzellikSetiKayitlariDb.Sil(eskiMamulDTO.OzellikSeti);
                        eskiMamulDTO.OzellikDegerleri.ForEach(x =>
                        {
                            _velnonix.OzellikDegerKayitlariDb.Sil(x);
                        });
                    }
                }
            }

            foreach (UretimMamulDTO mamulDTO in silinecekMamuller)
            {
                // The product's components are removed through the service before the product
                // itself is marked for deletion.
                _velnonix.ServiceContext.MamulBilesenService.UretimBilesenleriniUretimMamulIdIleSil(mamulDTO.Id);
                UretimMamul mamul = UretimMapper.UretimMamulDtoToEntity(mamulDTO);
                _velnonix.UretimMamulDb.Sil(mamul);

                // The guard checks the values list, not the set: a product with a feature set but
                // no values does not have its set deleted here.
                if (mamulDTO.OzellikDegerleri != null && mamulDTO.OzellikDegerleri.Count > 0)
                {
                    _velnonix.OzellikSetiKayitlariDb.Sil(mamulDTO.OzellikSeti);
                    mamulDTO.OzellikDegerleri.ForEach(x =>
                    {
                        _velnonix.OzellikDegerKayitlariDb.Sil(x);
                    });
                }
            }
        }

        /// <summary>
        /// Both the edited and the stored consumptions are mapped to entities and passed together
        /// to the repository's bulk method; only the edited ones are linked to the order entity.
        /// </summary>
        private void SarflariGuncelle(UretimDTO eskiUretim, Uretim guncelUretim)
        {
            List<UretimSarf> guncelSarflar = UretimMapper.UretimSarfDtoListToEntityList(_guncelUretimDTO.Sarflar);
            guncelSarflar.ForEach(x => x.Uretim = guncelUretim);
            List<UretimSarf> eskiSarflar = UretimMapper.UretimSarfDtoListToEntityList(eskiUretim.Sarflar);

            _velnonix.UretimSarfDb.TopluEkleGuncelleSil(guncelSarflar, eskiSarflar);
        }

        /// <summary>
        /// Compares work orders the same way as products: Id 0 is added, Id above 0 is updated, and
        /// stored ones missing from the edited list are deleted together with their features,
        /// machines and equipment. The stored list is mapped to entities first so the delete path
        /// can mark them directly.
        /// </summary>
        private void IsEmirleriniGuncelle(UretimDTO eskiUretim, Uretim guncelUretim, int kullaniciId)
        {
            List<IsEmri> eskiIsEmirleri = UretimMapper.IsEmriDtoListToEntityList(eskiUretim.IsEmirleri);

            List<IsEmriDTO> eklenecekIsEmirleri = _guncelUretimDTO.IsEmirleri.Where(x => x.Id == 0).ToList();
            List<IsEmriDTO> guncellenecekIsEmirleri = _guncelUretimDTO.IsEmirleri.Where(x => x.Id > 0).ToList();
            List<IsEmri> silinecekIsEmirleri = eskiIsEmirleri.Where(x => !_guncelUretimDTO.IsEmirleri.Any(y => y.Id == x.Id)).ToList();

            foreach (IsEmriDTO isEmriDTO in eklenecekIsEmirleri)
            {
                IsEmri isEmri = UretimMapper.IsEmriDtoToEntity(isEmriDTO);
                isEmri.Uretim = guncelUretim;
                _velnonix.IsEmriDb.Ekle(isEmri);
                // Saved per added work order so its id can be used for machines and features.
                _velnonix.SaveChanges();

                // Without writing the id back, IsEmriOzellikleriniGuncelle would return at its Id
                // 0 check and the new work order's features would not be saved.
                isEmriDTO.Id = isEmri.Id;
                isEmri.Makineler = _velnonix.ServiceContext.MakineService.IsEmriMakineleriniKopyalamayaHazirla(isEmri.Makineler, isEmri.Id);
                _velnonix.IsEmriMakineDb.TopluEkleGuncelleSil(isEmri.Id, isEmri.Makineler);

                IsEmriOzellikleriniGuncelle(isEmriDTO, guncelUretim.Id, kullaniciId);
            }

            // Stored planning statuses are read only when there are work orders to update; for
            // those work orders the edit keeps the stored status, and DegistirKaydet adjusts
            // planning through PlanlamaDurumuService after its save.
            Dictionary<int, UretimPlanlamaDurumu> isEmriEskiPlanlamaDurumlari = guncellenecekIsEmirleri.Count == 0
                ? new Dictionary<int, UretimPlanlamaDurumu>()
                : _velnonix.IsEmriDb.UretimIdIleBul(guncelUretim.Id).ToDictionary(x => x.Id, x => x.PlanlamaDurumu);

            foreach (IsEmriDTO isEmriDTO in guncellenecekIsEmirleri)
            {
                IsEmri isEmri = UretimMapper.IsEmriDtoToEntity(isEmriDTO);

                // A work order not found among the stored ones keeps the planning status from its
                // DTO.
                if (isEmriEskiPlanlamaDurumlari.TryGetValue(isEmri.Id, out UretimPlanlamaDurumu eskiPlanlamaDurumu))
                {
                    isEmri.PlanlamaDurumu = eskiPlanlamaDurumu;
                }

                _velnonix.IsEmriDb.Guncelle(isEmri);
                _velnonix.IsEmriMakineDb.TopluEkleGuncelleSil(isEmri.Id, isEmri.Makineler);

                IsEmriOzellikleriniGuncelle(isEmriDTO, guncelUretim.Id, kullaniciId);
            }

            foreach (IsEmri isEmri in silinecekIsEmirleri)
            {
                // Feature records are looked up by work order id and removed before the work order
                // itself.
                IsEmriOzellikleriniSil(isEmri.Id);

                _velnonix.IsEmriDb.Sil(isEmri);

                // Machines and their equipment come from the stored DTO's mapping and are deleted
                // one by one.
                if (isEmri.Makineler.Count > 0)
                {
                    foreach (IsEmriMakine makine in isEmri.Makineler)
                    {
                        _velnonix.IsEmriMakineDb.Sil(makine);
                        foreach (IsEmriMakineEkipman ekipman in makine.Ekipmanlar)
                        {
                            _velnonix.IsEmriMakineEkipmanDb.Sil(ekipman);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the features of one work order outside a full edit and calls SaveChanges at once.
        /// It returns without doing anything if the order or the work order has id 0, meaning not
        /// yet saved. It opens no transaction of its own.
        /// </summary>
        public void IsEmriOzellikleriniKaydet(IsEmriDTO isEmriDTO, int uretimId, int kullaniciId)
        {
            if (uretimId == 0 || isEmriDTO.Id == 0) { return; }

            IsEmriOzellikleriniGuncelle(isEmriDTO, uretimId, kullaniciId);
            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Compares the work order's features with what is stored, not with an old DTO. A set is
        /// inserted if none is stored, updated only when its set id or order differs, and deleted
        /// when the DTO has none. Values are then synced.
        /// </summary>
        private void IsEmriOzellikleriniGuncelle(IsEmriDTO isEmriDTO, int uretimId, int kullaniciId)
        {
            if (isEmriDTO.Id == 0) { return; }

            OzellikSetiKayitlari eskiOzellikSeti = IsEmriOzellikSetiniAl(isEmriDTO.Id);
            if (isEmriDTO.OzellikSeti != null)
            {
                isEmriDTO.OzellikSeti.KayitId = isEmriDTO.Id;
                isEmriDTO.OzellikSeti.ModulKayitId = uretimId;

                if (eskiOzellikSeti == null)
                {
                    _velnonix.OzellikSetiKayitlariDb.Ekle(isEmriDTO.OzellikSeti);
                }
                else if (eskiOzellikSeti.OzellikSetiId != isEmriDTO.OzellikSeti.OzellikSetiId || eskiOzellikSeti.ModulKayitId != uretimId)
                {
                    // The stored record is changed and updated, not the DTO's object, so its Id
                    // and other stored fields are kept.
                    eskiOzellikSeti.OzellikSetiId = isEmriDTO.OzellikSeti.OzellikSetiId;
                    eskiOzellikSeti.ModulKayitId = uretimId;
                    _velnonix.OzellikSetiKayitlariDb.Guncelle(eskiOzellikSeti);
                }
            }
            else if (eskiOzellikSeti != null)
            {
                _velnonix.OzellikSetiKayitlariDb.Sil(eskiOzellikSeti);
            }

            IsEmriOzellikDegerleriniGuncelle(isEmriDTO, uretimId, kullaniciId);
        }

        private void IsEmriOzellikDegerleriniGuncelle(IsEmriDTO isEmriDTO, int uretimId, int kullaniciId)
        {
            // A null list counts as empty, so every stored value of this work order is then
            // deleted at the end of this method.
            List<OzellikDegerKayitlari> guncelDegerler = isEmriDTO.OzellikDegerlerKayitlari ?? new List<OzellikDegerKayitlari>();
            guncelDegerler.ForEach(x =>
            {
                x.KayitId = isEmriDTO.Id;
                x.ModulKayitId = uretimId;
                // Every value is tied to this work order, its order and its operation before
                // matching, so the stored records compare against the same keys.
                x.OperasyonId = isEmriDTO.OperasyonId;
            });

            List<OzellikDegerKayitlari> eskiDegerler = IsEmriOzellikDegerleriniAl(isEmriDTO.Id);

            foreach (OzellikDegerKayitlari guncelDeger in guncelDegerler)
            {
                // Stored and edited values are paired through ReferanslarAyniMi.
                OzellikDegerKayitlari eskiDeger = eskiDegerler.Find(x => x.ReferanslarAyniMi(guncelDeger));

                if (eskiDeger == null)
                {
                    // New values get creation time and user; matched values that differ get change
                    // time and user instead.
                    guncelDeger.OlusturulmaTarihi = DateTime.Now;
                    guncelDeger.Olusturan = kullaniciId;

                    _velnonix.OzellikDegerKayitlariDb.Ekle(guncelDeger);
                }
                else if (!eskiDeger.GuncelMi(guncelDeger))
                {
                    eskiDeger.OzellikSetId = guncelDeger.OzellikSetId;
                    eskiDeger.ModulKayitId = guncelDeger.ModulKayitId;
                    eskiDeger.OperasyonId = guncelDeger.OperasyonId;
                    eskiDeger.OzellikDeger = guncelDeger.OzellikDeger;
                    eskiDeger.DegistirmeTarihi = DateTime.Now;
                    eskiDeger.Degistiren = kullaniciId;
                    _velnonix.OzellikDegerKayitlariDb.Guncelle(eskiDeger);
                }
            }

            // Stored values with no edited match are deleted. Example: stored A and B, edited B'
            // and C where B' matches B: B is updated if it differs, C is inserted and A is
            // deleted.
            eskiDegerler.Where(mevcut => !guncelDegerler.Any(guncel => guncel.ReferanslarAyniMi(mevcut))).ToList().ForEach(x =>
            {
                _velnonix.OzellikDegerKayitlariDb.Sil(x);
            });
        }

        /// <summary>
        /// Deletes the work order's feature set, if any, and all its values, found by work order
        /// id.
        /// </summary>
        private void IsEmriOzellikleriniSil(int isEmriId)
        {
            OzellikSetiKayitlari eski = IsEmriOzellikSetiniAl(isEmriId);
            if (eski != null)
            {
                _velnonix.OzellikSetiKayitlariDb.Sil(eski);
            }

            IsEmriOzellikDegerleriniAl(isEmriId).ForEach(x =>
            {
                _velnonix.OzellikDegerKayitlariDb.Sil(x);
            });
        }

        /// <summary>
        /// Finds the work order's set by module Uretim, type Operasyon and KayitId equal to the
        /// work order id; the first match is returned, or null if there is none.
        /// </summary>
        private OzellikSetiKayitlari IsEmriOzellikSetiniAl(int isEmriId)
        {
            OzellikSetiKayitlariFiltre filtre = new OzellikSetiKayitlariFiltre
            {
                Modul = OzellikModul.Uretim,
                Tur = OzellikTurModul.Operasyon,
                KayitId = isEmriId,
            };

            return _velnonix.OzellikSetiKayitlariDb.Bul(filtre).FirstOrDefault();
        }

        /// <summary>
        /// Uses the same filter as the set lookup, through the values repository's Listele.
        /// </summary>
        private List<OzellikDegerKayitlari> IsEmriOzellikDegerleriniAl(int isEmriId)
        {
            OzellikDegerKayitlariFiltre filtre = new OzellikDegerKayitlariFiltre
            {
                Modul = OzellikModul.Uretim,
                Tur = OzellikTurModul.Operasyon,
                KayitId = isEmriId,
            };

            return _velnonix.OzellikDegerKayitlariDb.Listele(filtre);
        }

        /// <summary>
        /// Does nothing when the planning status is unchanged. An old status equal to the enum's
        /// default creates a snapshot from the updated entity; any other change deletes the
        /// snapshot. UretimDTO.PlanlamaDurumu is nullable, so a null old status does not equal the
        /// default and takes the delete path, which returns quietly if no snapshot exists.
        /// </summary>
        private void PlanlamaBilgileriniGuncelle(UretimDTO eskiUretim, Uretim guncelUretim)
        {
            if (eskiUretim.PlanlamaDurumu == guncelUretim.PlanlamaDurumu) { return; }

            if (eskiUretim.PlanlamaDurumu == default(UretimPlanlamaDurumu))
            {
                UretimPlanlamaBilgileriniKaydet(guncelUretim);
            }
            else
            {
                UretimPlanlamaBilgileriniSil(eskiUretim.Id);
            }
        }

        /// <summary>
        /// Only the old order's id and the edited receipt list are used; the old receipts are not
        /// compared.
        /// </summary>
        private void YalinUretimBilgileriniGuncelle(UretimDTO eskiUretim, UretimDTO guncelUretim)
        {
            YalinUretimFisMiktarlariniKaydet(eskiUretim.Id, guncelUretim.YalinUretimFisleri);
        }

        /// <summary>
        /// Spreads a new product quantity over the order's lean receipts of type LogoSiparis or
        /// StogaUretim and does nothing if there are none. Each receipt's quantity is taken from
        /// its first line, or 0 without lines. If there is no stock receipt and the new quantity
        /// exceeds the order total, a stock receipt with quantity 0 is created first. Example:
        /// order receipts of 40 and 50 total 90, and a new quantity of 100 creates one.
        /// </summary>
        public void LotMiktarinaGoreYalinUretimMiktarlariniGuncelle(int uretimId, double yeniMamulMiktari)
        {
            List<URETIMFIS> yalinUretimFisleri = _velnonix.UretimFisDb.UretimIdIleBul(uretimId).Where(x => x.TUR == UretimFisTur.LogoSiparis || x.TUR == UretimFisTur.StogaUretim).ToList();
            if (yalinUretimFisleri.Count == 0) { return; }

            List<YalinUretimFisi> slm = yalinUretimFisleri.Select(f => new YalinUretimFisi { FisId = f.ID, Tur = f.TUR, SiparisMiktari = f.Satirlar?.FirstOrDefault()?.Miktar ?? 0 }).ToList();
            double slmToplamMiktar = slm.Where(x => x.Tur == UretimFisTur.LogoSiparis).Sum(x => x.SiparisMiktari);

            bool stok = slm.Any(x => x.Tur == UretimFisTur.StogaUretim);
            // The 0.0000001 margin keeps rounding noise from creating a stock receipt when the
            // quantities are equal.
            if (!stok && yeniMamulMiktari > slmToplamMiktar + 0.0000001)
            {
                // Here the list is non-empty and holds no stock receipt, so it contains at least
                // one order receipt for StogaUretimFisiOlustur to copy from.
                YalinUretimFisi yeniStokFisi = StogaUretimFisiOlustur(uretimId, yalinUretimFisleri);
                if (yeniStokFisi != null)
                {
                    slm.Add(yeniStokFisi);
                }
            }

            // The product's decimal-place setting is passed to the distributor; the quantities
            // left on the slm items are what the next call writes.
            YalinUretimLotMiktarDagitici.Dagit(slm, yeniMamulMiktari, _velnonix.SistemAyarlari.MiktarHaneSayisiMamul);

            YalinUretimFisMiktarlariniKaydet(uretimId, slm);
        }

        /// <summary>
        /// Creates a stock receipt that copies the user, ERP reference, number and description of
        /// the first order receipt. It gets one line copying the first order line's item and cost
        /// fields with quantity 0. The new receipt is returned with quantity 0.
        /// </summary>
        private YalinUretimFisi StogaUretimFisiOlustur(int uretimId, List<URETIMFIS> yalinFisler)
        {
            URETIMFIS siparisFisi = yalinFisler.FirstOrDefault(x => x.TUR == UretimFisTur.LogoSiparis);
            if (siparisFisi == null) { return null; }

            UretimFisSatir ornekSatir = siparisFisi.Satirlar?.FirstOrDefault();

            URETIMFIS yeniFis = new URETIMFIS
            {
                TUR = UretimFisTur.StogaUretim,
                UREF = uretimId,
                KULREF = siparisFisi.KULREF,
                TARIH = DateTime.Now,
                LFREF = siparisFisi.LFREF,
                LFNO = siparisFisi.LFNO ?? string.Empty,
                ACK = siparisFisi.ACK ?? string.Empty,
                GUID = Guid.NewGuid().ToString(),
            };
            // The line below references this receipt object directly, so both are inserted
            // together.
            _velnonix.UretimFisDb.Ekle(yeniFis);

            UretimFisSatir yeniFisSatiri = new UretimFisSatir
            {
                UretimFis = yeniFis,
                UretimFisTur = UretimFisTur.StogaUretim,
                UretimId = uretimId,
                UretimHareketId = ornekSatir?.UretimHareketId ?? 0,
                MalzemeErpId = ornekSatir?.MalzemeErpId ?? 0,
                Kod = ornekSatir?.Kod ?? string.Empty,
                Aciklama = ornekSatir?.Aciklama ?? string.Empty,
                Aciklama2 = ornekSatir?.Aciklama2 ?? string.Empty,
                Aciklama3 = ornekSatir?.Aciklama3 ?? string.Empty,
                Miktar = 0,
                BirimMaliyet = ornekSatir?.BirimMaliyet ?? 0,
                ToplamMaliyet = ornekSatir?.ToplamMaliyet ?? 0,
                DovizTuru = ornekSatir?.DovizTuru ?? DovizTuru.YerelParaBirimi,
                DovizKuru = ornekSatir?.DovizKuru ?? 0,
                BirimMaliyetDoviz = ornekSatir?.BirimMaliyetDoviz ?? 0,
                ToplamMaliyetDoviz = ornekSatir?.ToplamMaliyetDoviz ?? 0,
                ErpFisId = siparisFisi.LFREF,
                ErpFisSatirId = ornekSatir?.ErpFisSatirId ?? 0,
                ErpFisNo = siparisFisi.LFNO ?? string.Empty,
            };
            _velnonix.UretimFisSatirDb.Ekle(yeniFisSatiri);

            // Saved here so yeniFis.ID has its value before it is returned as FisId.
            _velnonix.SaveChanges();

            return new YalinUretimFisi
            {
                FisId = yeniFis.ID,
                Tur = UretimFisTur.StogaUretim,
                SiparisMiktari = 0,
            };
        }

        /// <summary>
        /// Writes receipt quantities back to their lines and does nothing for a null or empty list.
        /// Lines of the order are grouped by receipt and the first line per receipt is used, so a
        /// receipt with several lines has only one updated. Rows are updated only when the quantity
        /// differs.
        /// </summary>
        private void YalinUretimFisMiktarlariniKaydet(int uretimId, List<YalinUretimFisi> yalinUretimFisleri)
        {
            if (yalinUretimFisleri == null || yalinUretimFisleri.Count == 0) { return; }

            Dictionary<int, UretimFisSatir> fisSatirlariById = _velnonix.UretimFisSatirDb.UretimIdIleBul(uretimId)
                .GroupBy(x => x.UretimFisId)
                .ToDictionary(g => g.Key, g => g.First());

            List<SiparisUretim> siparisUretimListesi = _velnonix.SiparisUretimDb.UretimIdileBul(uretimId);

            foreach (YalinUretimFisi slm in yalinUretimFisleri)
            {
                // Null entries and receipts with no line for this order are skipped.
                if (slm != null && fisSatirlariById.TryGetValue(slm.FisId, out UretimFisSatir fisSatiri))
                {
                    if (fisSatiri.Miktar != slm.SiparisMiktari)
                    {
                        fisSatiri.Miktar = slm.SiparisMiktari;
                        _velnonix.UretimFisSatirDb.Guncelle(fisSatiri);
                    }

                    // Sipariş Üretim tablosundaki miktarları da güncelliyoruz.
                    if (slm.Tur == UretimFisTur.LogoSiparis)
                    {
                        foreach (SiparisUretim siparisUretim in siparisUretimListesi.Where(x => x.SiparisId == fisSatiri.ErpFisId && x.SiparisSatiriId == fisSatiri.ErpFisSatirId))
                        {
                            if (siparisUretim.Miktar != slm.SiparisMiktari)
                            {
                                siparisUretim.Miktar = slm.SiparisMiktari;
                                _velnonix.SiparisUretimDb.Guncelle(siparisUretim);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies files from the source order when both a source id and the new order are present
        /// and the source still exists.
        /// </summary>
        private void UretimDokumanlariniKopyala(int kopyalananUretimId, Uretim yeniUretim)
        {
            if (kopyalananUretimId == 0 || yeniUretim == null) { return; }

            Uretim eskiUretim = _velnonix.UretimDb.IdIleBul(kopyalananUretimId);
            if (eskiUretim == null) { return; }

            // The target file database is the new order's, or the source's when the new order's
            // value is empty or whitespace.
            string hedefVeritabani = string.IsNullOrWhiteSpace(yeniUretim.DosyaVeritabani)
                ? eskiUretim.DosyaVeritabani
                : yeniUretim.DosyaVeritabani;

            // Product files are limited to the new order's product ERP ids and raw-material files
            // to its consumption ERP ids, so rows dropped before saving take no files along.
            DokumanlariUretimeKopyala(eskiUretim, yeniUretim.Id, hedefVeritabani, DosyaTuru.UretimMamul, yeniUretim.Mamuller.Select(x => x.MamulERPId).ToList());
            DokumanlariUretimeKopyala(eskiUretim, yeniUretim.Id, hedefVeritabani, DosyaTuru.UretimHammadde, yeniUretim.Sarflar.Select(x => x.SarfERPId).ToList());
        }

        /// <summary>
        /// Reads the source order's files of one type and re-adds those whose KayitId is in the
        /// given ids under the new order id, keeping type, KayitId, name, description and content.
        /// Example: ids {10, 12} and source files with KayitId 10, 11 and 12 copy the files for 10
        /// and 12.
        /// </summary>
        private void DokumanlariUretimeKopyala(Uretim eskiUretim, int yeniUretimId, string hedefVeritabani, DosyaTuru tur, List<int> yeniKayitIdleri)
        {
            List<Dosya> eskiDosyalar = _velnonix.DosyaDb.Bul(eskiUretim.DosyaVeritabani, tur, eskiUretim.Id);
            foreach (Dosya eskiDosya in eskiDosyalar)
            {
                if (yeniKayitIdleri.Contains(eskiDosya.KayitId))
                {
                    _velnonix.DosyaDb.Ekle(hedefVeritabani, new Dosya
                    {
                        Tur = eskiDosya.Tur,
                        ModulId = yeniUretimId,
                        KayitId = eskiDosya.KayitId,
                        Ad = eskiDosya.Ad,
                        Aciklama = eskiDosya.Aciklama,
                        Data = eskiDosya.Data,
                    });
                }
            }
        }

        /// <summary>
        /// Maps the entity to a DTO and sorts products by Tur then IslemSira, consumptions by Tur
        /// then SiraNo, and work orders by OperasyonSirasi, then fills the route descriptions.
        /// </summary>
        public UretimDTO UretimModelDtoModeleCevir(Uretim uretim)
        {
            UretimDTO uretimDto = UretimMapper.UretimEntityToDto(uretim);

            uretimDto.Mamuller = UretimMapper.UretimMamulEntityListToDtoList(uretim.Mamuller)
                .OrderBy(x => x.Tur)
                .ThenBy(x => x.IslemSira)
                .ToList();

            uretimDto.Sarflar = UretimMapper.UretimSarfEntityListToDtoList(uretim.Sarflar)
                .OrderBy(x => x.Tur)
                .ThenBy(x => x.SiraNo)
                .ToList();

            uretimDto.IsEmirleri = UretimMapper.IsEmriEntityListToDtoList(uretim.IsEmirleri)
                .OrderBy(x => x.OperasyonSirasi)
                .ToList();

            IsEmirleriRotaSurecTuruAciklamalariniDoldur(uretimDto.IsEmirleri);

            return uretimDto;
        }

        /// <summary>
        /// Looks up each distinct route id once and writes the display text of its SurecTuru to
        /// every work order on that route; work orders whose route is not found keep their current
        /// text.
        /// </summary>
        public void IsEmirleriRotaSurecTuruAciklamalariniDoldur(List<IsEmriDTO> isEmirleri)
        {
            if (isEmirleri == null || isEmirleri.Count == 0) { return; }

            foreach (int rotaId in isEmirleri.Select(x => x.RotaId).Distinct())
            {
                Rota rota = _velnonix.RotaDb.IdIleBul(rotaId);
                if (rota == null) { continue; }

                string aciklama = rota.SurecTuru.ToDisplayString();

                foreach (IsEmriDTO isEmri in isEmirleri.Where(x => x.RotaId == rotaId))
                {
                    isEmri.RotaSurecTuruAciklamasi = aciklama;
                }
            }
        }

        /// <summary>
        /// Throws for a null target, returns quietly for an id of 0 or below, and throws
        /// InvalidOperationException when no stored order has that id; otherwise it reloads the
        /// order and copies its products, consumptions and totals into hedef.
        /// </summary>
        public void UretimMamulVeSarfBilgileriniVeritabanindanAktar(UretimDTO hedef)
        {
            if (hedef == null) { throw new ArgumentNullException(nameof(hedef)); }
            if (hedef.Id <= 0) { return; }

            Uretim kayitliUretim = _velnonix.UretimDb.IdIleBul(hedef.Id);
            if (kayitliUretim == null)
            {
                throw new InvalidOperationException(string.Format("Üretim bulunamadı. Id: {0}", hedef.Id));
            }

            UretimDTO kaynakDto = UretimModelDtoModeleCevir(kayitliUretim);
            UretimDtoMamulVeSarfIceriginiAktar(hedef, kaynakDto);
        }

        /// <summary>
        /// Replaces hedef's product and consumption contents with kaynak's and copies quantity,
        /// cost totals and exchange rates; other header fields are left as they are.
        /// </summary>
        public void UretimDtoMamulVeSarfIceriginiAktar(UretimDTO hedef, UretimDTO kaynak)
        {
            if (hedef == null) { throw new ArgumentNullException(nameof(hedef)); }
            if (kaynak == null) { throw new ArgumentNullException(nameof(kaynak)); }

            // An existing list is cleared rather than replaced, so other references to it see the
            // new contents; the item objects are shared with kaynak, not cloned.
            if (hedef.Mamuller == null) { hedef.Mamuller = new List<UretimMamulDTO>(); }
            else { hedef.Mamuller.Clear(); }

            hedef.Mamuller.AddRange(kaynak.Mamuller);

            if (hedef.Sarflar == null) { hedef.Sarflar = new List<UretimSarfDTO>(); }
            else { hedef.Sarflar.Clear(); }

            hedef.Sarflar.AddRange(kaynak.Sarflar);

            hedef.Miktar = kaynak.Miktar;
            hedef.MaliyetMalzemeToplam = kaynak.MaliyetMalzemeToplam;
            hedef.MaliyetMasrafToplam = kaynak.MaliyetMasrafToplam;
            hedef.MaliyetGenelToplam = kaynak.MaliyetGenelToplam;
            hedef.MaliyetToplamDoviz = kaynak.MaliyetToplamDoviz;
            hedef.MaliyetToplamEURO = kaynak.MaliyetToplamEURO;
            hedef.SarfToplamMiktari = kaynak.SarfToplamMiktari;
            hedef.EkMaliyetToplam = kaynak.EkMaliyetToplam;
            hedef.DovizKuru = kaynak.DovizKuru;
            hedef.EuroKuru = kaynak.EuroKuru;
        }

        /// <summary>
        /// Reverse of UretimModelDtoModeleCevir, with the same sort orders applied to the mapped
        /// entities.
        /// </summary>
        public Uretim DtoModelUretimModeleCevir(UretimDTO uretimDto)
        {
            Uretim uretim = UretimMapper.UretimDtoToEntity(uretimDto);

            uretim.Mamuller = UretimMapper.UretimMamulDtoListToEntityList(uretimDto.Mamuller)
                .OrderBy(x => x.Tur)
                .ThenBy(x => x.IslemSira)
                .ToList();

            uretim.Sarflar = UretimMapper.UretimSarfDtoListToEntityList(uretimDto.Sarflar)
                .OrderBy(x => x.Tur)
                .ThenBy(x => x.SiraNo)
                .ToList();

            uretim.IsEmirleri = UretimMapper.IsEmriDtoListToEntityList(uretimDto.IsEmirleri)
                .OrderBy(x => x.OperasyonSirasi)
                .ToList();

            return uretim;
        }

        /// <summary>
        /// Builds a DTO from a planning snapshot with sorted products and consumptions; the
        /// snapshot's work orders are not mapped here.
        /// </summary>
        public UretimDTO PlanlamaUretimModelUretimDtoModeleCevir(PlanlananUretim planlananUretim)
        {
            UretimDTO uretimDto = UretimMapper.PlanlananUretimEntityToUretimDto(planlananUretim);

            uretimDto.Mamuller = UretimMapper.PlanlananUretimMamulEntityListToUretimMamulDtoList(planlananUretim.Mamuller)
                .OrderBy(x => x.Tur)
                .ThenBy(x => x.IslemSira)
                .ToList();

            uretimDto.Sarflar = UretimMapper.PlanlananUretimSarfEntityListToUretimSarfDtoList(planlananUretim.Sarflar)
                .OrderBy(x => x.Tur)
                .ThenBy(x => x.SiraNo)
                .ToList();

            return uretimDto;
        }

        /// <summary>
        /// Returns an empty string when there is no export. Otherwise it returns the production
        /// number or the sales order number as the IhracatUretimTanim setting says, and an empty
        /// string for any other setting.
        /// </summary>
        public string IhracatAciklamasiAl(bool ihracatVarmi, string uretimNo, string siparisNo)
        {
            string ihracatAciklamasi = string.Empty;
            if (ihracatVarmi == false) { return ihracatAciklamasi; }

            switch (_velnonix.SistemAyarlari.IhracatUretimTanim)
            {
                case IhracatUretimTanim.UretimNo:
                    ihracatAciklamasi = uretimNo;
                    break;

                case IhracatUretimTanim.SiparisNo:
                    ihracatAciklamasi = siparisNo;
                    break;

                default:
                    break;
            }
            return ihracatAciklamasi;
        }

        /// <summary>
        /// Updates a tracked order entity from the DTO without a transaction or a SaveChanges, so
        /// the caller must save. The ref parameter hands the caller the entity returned by the
        /// mapper. Blank-code rows are removed first, and each product and consumption in the
        /// resulting lists is marked updated; no inserts or deletes are issued here.
        /// </summary>
        public void DegistirKaydetHizli(ref Uretim uretim, UretimDTO uretimDTO)
        {
            uretimDTO.Mamuller.RemoveAll(x => x.MamulKodu == "" || x.MamulKodu == null);
            uretimDTO.Sarflar.RemoveAll(x => x.SarfKodu == "" || x.SarfKodu == null);

            uretim = UretimMapper.UpdateUretimEntityFromDto(uretimDTO, uretim);
            _velnonix.UretimDb.Guncelle(uretim);

            uretim.Mamuller = UretimMapper.UpdateUretimMamulEntitiesFromDtoById(uretimDTO.Mamuller, uretim.Mamuller);
            uretim.Mamuller.ForEach(x => _velnonix.UretimMamulDb.Guncelle(x));

            uretim.Sarflar = UretimMapper.UpdateUretimSarfEntitiesFromDtoById(uretimDTO.Sarflar, uretim.Sarflar);
            uretim.Sarflar.ForEach(x => _velnonix.UretimSarfDb.Guncelle(x));
        }

        /// <summary>
        /// Returns the report designs registered for the product label module.
        /// </summary>
        public List<RaporTasarimi> MamulEtiketRaporTasarimlariniAl()
        {
            return _velnonix.RaporTasarimiDb.ModulIleBul(RaporModulu.MamulEtiket);
        }

        /// <summary>
        /// Copies the order header field by field into a new planning snapshot and saves it to get
        /// its id. It then adds a snapshot row for each product and consumption in uretim's
        /// collections. Those rows are not saved here; they are written by the caller's next
        /// SaveChanges, which is the final save in YeniKaydet or the save after the helpers in
        /// DegistirKaydet.
        /// </summary>
        public void UretimPlanlamaBilgileriniKaydet(Uretim uretim)
        {
            PlanlananUretim planlananUretim = new PlanlananUretim();

            planlananUretim.UretimId = uretim.Id;
            planlananUretim.FirmaNo = uretim.FirmaNo;
            planlananUretim.Isyeri = uretim.Isyeri;
            planlananUretim.IsyeriNo = uretim.IsyeriNo;
            // The snapshot's AmbarNo takes the order's UretimAmbarNo.
            planlananUretim.AmbarNo = uretim.UretimAmbarNo;
            planlananUretim.SarfFireAmbari = uretim.SarfFireAmbari;
            planlananUretim.KayitTarihi = uretim.KayitTarihi;
            planlananUretim.UretimNo = uretim.UretimNo;
            planlananUretim.UretimAciklamasi = uretim.UretimAciklamasi;
            planlananUretim.Durum = uretim.Durum;
            planlananUretim.BaslangicTarihi = uretim.BaslangicTarihi;
            planlananUretim.BitisTarihi = uretim.BitisTarihi;
            planlananUretim.TerminTarihi = uretim.TerminTarihi;
            planlananUretim.ReceteId = uretim.ReceteId;
            planlananUretim.ReceteKodu = uretim.ReceteKodu;
            planlananUretim.ReceteAciklamasi = uretim.ReceteAciklamasi;
            planlananUretim.RMKOD = uretim.RMKOD;
            planlananUretim.RMACK = uretim.RMACK;
            planlananUretim.MBIRIM = uretim.MBIRIM;
            planlananUretim.MBREF = uretim.MBREF;
            planlananUretim.MBRSET = uretim.MBRSET;
            planlananUretim.MFIYAT = uretim.MFIYAT;
            planlananUretim.Miktar = uretim.Miktar;
            planlananUretim.RMREF = uretim.RMREF;
            planlananUretim.UretimAmbari = uretim.UretimAmbari;
            planlananUretim.MaliyetMalzemeToplam = uretim.MaliyetMalzemeToplam;
            planlananUretim.MaliyetMasrafToplam = uretim.MaliyetMasrafToplam;
            planlananUretim.MaliyetGenelToplam = uretim.MaliyetGenelToplam;
            planlananUretim.SarfToplamMiktari = uretim.SarfToplamMiktari;
            planlananUretim.EkMaliyetToplam = uretim.EkMaliyetToplam;
            planlananUretim.SiparisNo = uretim.SiparisNo;
            planlananUretim.SarfFisiYetkiKodu = uretim.SarfFisiYetkiKodu;
            planlananUretim.FireFisiYetkiKodu = uretim.FireFisiYetkiKodu;
            planlananUretim.UretimdenGirisFisiYetkiKodu = uretim.UretimdenGirisFisiYetkiKodu;
            planlananUretim.MuhasebeFisiYetkiKodu = uretim.MuhasebeFisiYetkiKodu;
            planlananUretim.BelgeNo = uretim.BelgeNo;
            planlananUretim.UretimAciklamasi4 = uretim.UretimAciklamasi4;
            planlananUretim.UretimAciklamasi2 = uretim.UretimAciklamasi2;
            planlananUretim.UretimAciklamasi3 = uretim.UretimAciklamasi3;
            planlananUretim.CariKod = uretim.CariKod;
            planlananUretim.CariUnvan = uretim.CariUnvan;
            planlananUretim.SarfFisiOzelKodu = uretim.SarfFisiOzelKodu;
            planlananUretim.FireFisiOzelKodu = uretim.FireFisiOzelKodu;
            planlananUretim.UretimdenGirisFisiOzelKodu = uretim.UretimdenGirisFisiOzelKodu;
            planlananUretim.MuhasebeFisiOzelKodu = uretim.MuhasebeFisiOzelKodu;
            planlananUretim.DokumanIzlemeNo = uretim.DokumanIzlemeNo;
            planlananUretim.EkVergiTutariHesaplansin = uretim.EkVergiTutariHesaplansin;
            planlananUretim.ERPFisiIslendi = uretim.ERPFisiIslendi;
            planlananUretim.GrupNo = uretim.GrupNo;
            planlananUretim.MuhasebeKarsiHesapId = uretim.MuhasebeKarsiHesapId;
            planlananUretim.MuhasebeKarsiHesapKodu = uretim.MuhasebeKarsiHesapKodu;
            planlananUretim.MuhasebeKarsiHesapAciklamasi = uretim.MuhasebeKarsiHesapAciklamasi;
            planlananUretim.UYNT = uretim.UYNT;
            planlananUretim.ProjeKodu = uretim.ProjeKodu;
            planlananUretim.MaliyetToplamDoviz = uretim.MaliyetToplamDoviz;
            planlananUretim.MaliyetToplamEURO = uretim.MaliyetToplamEURO;
            planlananUretim.ParaBirimiTur = uretim.ParaBirimiTur;
            planlananUretim.BaslangicSaati = uretim.BaslangicSaati;
            planlananUretim.BitisSaati = uretim.BitisSaati;
            planlananUretim.DovizTuru = uretim.DovizTuru;
            planlananUretim.DovizKuru = uretim.DovizKuru;
            planlananUretim.AMBFIS = uretim.AMBFIS;
            planlananUretim.Fabrika = uretim.Fabrika;
            planlananUretim.TeklifNo = uretim.TeklifNo;
            planlananUretim.TeklifId = uretim.TeklifId;
            planlananUretim.MALREF = uretim.MALREF;
            planlananUretim.OzelKod1 = uretim.OzelKod1;
            planlananUretim.OzelKod2 = uretim.OzelKod2;
            planlananUretim.OzelKod3 = uretim.OzelKod3;
            planlananUretim.CikisKontrolBirimi = uretim.CikisKontrolBirimi;
            planlananUretim.SOLRETORProjeId = uretim.SOLRETORProjeId;
            planlananUretim.StatuId = uretim.StatuId;
            planlananUretim.MiktarHesaplamaBirimi = uretim.MiktarHesaplamaBirimi;
            planlananUretim.UstUretimId = uretim.UstUretimId;
            planlananUretim.EkAciklama = uretim.EkAciklama;
            planlananUretim.DosyaVeritabani = uretim.DosyaVeritabani;
            planlananUretim.DepoKontrol = uretim.DepoKontrol;
            planlananUretim.EtiketTasarimReferanslari = uretim.EtiketTasarimReferanslari;
            planlananUretim.KaliteKontrolFormReferanslari = uretim.KaliteKontrolFormReferanslari;
            planlananUretim.EtiketAciklamaSatirlari = uretim.EtiketAciklamaSatirlari;
            planlananUretim.PlanlamaDurumu = uretim.PlanlamaDurumu;
            planlananUretim.UretimTuru = uretim.UretimTuru;
            planlananUretim.Tarif = uretim.Tarif;
            planlananUretim.TarifId = uretim.TarifId;
            planlananUretim.MusteriSiparisNumarasi = uretim.MusteriSiparisNumarasi;
            planlananUretim.EkAciklama = uretim.EkAciklama;
            planlananUretim.AnaUretimNo = uretim.AnaUretimNo;
            planlananUretim.HareketOzelKodu = uretim.HareketOzelKodu;
            planlananUretim.MamulSarfHesaplamaTuru = uretim.MamulSarfHesaplamaTuru;
            // The snapshot field KALITEKONTROL takes the order's KaliteKontrolZorunlulugu.
            planlananUretim.KALITEKONTROL = uretim.KaliteKontrolZorunlulugu;
            planlananUretim.IhracatYapiliyorMu = uretim.IhracatYapiliyorMu;
            planlananUretim.IhracatAciklamasi = uretim.IhracatAciklamasi;
            planlananUretim.RezerveDurumu = uretim.RezerveDurumu;
            planlananUretim.ReceteOnayi = uretim.ReceteOnayi;
            planlananUretim.MamulSarfHesaplamaYonu = uretim.MamulSarfHesaplamaYonu;
            // The quality result enum is stored as a short in the snapshot.
            planlananUretim.KaliteKontrolSonuc = (short)uretim.KaliteKontrolSonuc;
            planlananUretim.UretimdenGirisCikisEsitlikDurumu = uretim.UretimdenGirisCikisEsitlikDurumu;
            planlananUretim.UretimIzlemeNo = uretim.UretimIzlemeNo;
            planlananUretim.DonemNo = uretim.DonemNo;
            planlananUretim.MamulMasrafMerkeziId = uretim.MamulMasrafMerkeziId;
            planlananUretim.SarfMasrafMerkeziId = uretim.SarfMasrafMerkeziId;
            planlananUretim.MuhasebeMasrafMerkeziId = uretim.MuhasebeMasrafMerkeziId;
            _velnonix.PlanlananUretimDb.Ekle(planlananUretim);
            // Saved here so planlananUretim.Id is set before the product and consumption rows
            // reference it.
            _velnonix.SaveChanges();

            int planlananUretimId = planlananUretim.Id;

            foreach (UretimMamul mamul in uretim.Mamuller)
            {
                UretimMamulPlanlamaBilgileriniKaydet(mamul, planlananUretimId);
            }

            foreach (UretimSarf sarf in uretim.Sarflar)
            {
                UretimSarfPlanlamaBilgileriniKaydet(sarf, planlananUretimId);
            }
        }

        /// <summary>
        /// Marks the snapshot's products, consumptions and then the snapshot itself for deletion,
        /// and returns quietly if the order has no snapshot; the caller's SaveChanges writes the
        /// deletions.
        /// </summary>
        public void UretimPlanlamaBilgileriniSil(int uretimId)
        {
            PlanlananUretim planlananUretim = _velnonix.PlanlananUretimDb.UretimIdIleBul(uretimId);
            if (planlananUretim == null) { return; }

            foreach (PlanlananUretimMamul mamul in planlananUretim.Mamuller)
            {
                _velnonix.PlanlananUretimMamulDb.Sil(mamul);
            }

            foreach (PlanlananUretimSarf sarf in planlananUretim.Sarflar)
            {
                _velnonix.PlanlananUretimSarfDb.Sil(sarf);
            }

            _velnonix.PlanlananUretimDb.Sil(planlananUretim);
        }

        /// <summary>
        /// Copies one product into a snapshot row linked by planlananUretimId, keeping the
        /// product's UretimId, quantities, costs, dimensions and codes.
        /// </summary>
        private void UretimMamulPlanlamaBilgileriniKaydet(UretimMamul mamul, int planlananUretimId)
        {
            PlanlananUretimMamul planlananUretimMamul = new PlanlananUretimMamul();
            planlananUretimMamul.UretimId = mamul.UretimId;
            planlananUretimMamul.PlanlananUretimId = planlananUretimId;
            planlananUretimMamul.MamulERPId = mamul.MamulERPId;
            planlananUretimMamul.MamulKodu = mamul.MamulKodu;
            planlananUretimMamul.MamulAciklamasi = mamul.MamulAciklamasi;
            planlananUretimMamul.Birim = mamul.Birim;
            planlananUretimMamul.Miktar = mamul.Miktar;
            planlananUretimMamul.BirimId = mamul.BirimId;
            planlananUretimMamul.BirimSetiId = mamul.BirimSetiId;
            planlananUretimMamul.Maliyet = mamul.Maliyet;
            planlananUretimMamul.MaliyetDagitimOrani = mamul.MaliyetDagitimOrani;
            planlananUretimMamul.Istasyon = mamul.Istasyon;
            planlananUretimMamul.IslemSira = mamul.IslemSira;
            planlananUretimMamul.Ambar = mamul.Ambar;
            planlananUretimMamul.TamamlananMiktar = mamul.TamamlananMiktar;
            planlananUretimMamul.TamamlananOran = mamul.TamamlananOran;
            planlananUretimMamul.Durum = mamul.Durum;
            planlananUretimMamul.MaliyetDoviz = mamul.MaliyetDoviz;
            planlananUretimMamul.En = mamul.En;
            planlananUretimMamul.DovizKuru = mamul.DovizKuru;
            planlananUretimMamul.DovizTuru = mamul.DovizTuru;
            planlananUretimMamul.EkAciklama = mamul.EkAciklama;
            planlananUretimMamul.MiktarOran = mamul.MiktarOran;
            planlananUretimMamul.EkMaliyet = mamul.EkMaliyet;
            planlananUretimMamul.Tur = mamul.Tur;
            planlananUretimMamul.Boy = mamul.Boy;
            planlananUretimMamul.Yukseklik = mamul.Yukseklik;
            planlananUretimMamul.MiktarM2 = mamul.MiktarM2;
            planlananUretimMamul.MiktarM3 = mamul.MiktarM3;
            planlananUretimMamul.Carpan1 = mamul.Carpan1;
            planlananUretimMamul.Carpan2 = mamul.Carpan2;
            planlananUretimMamul.MalzemeIzlemeTuru = mamul.MalzemeIzlemeTuru;
            planlananUretimMamul.MamulAciklamasi2 = mamul.MamulAciklamasi2;
            planlananUretimMamul.MamulAciklamasi3 = mamul.MamulAciklamasi3;
            planlananUretimMamul.PaketMiktari = mamul.PaketMiktari;
            planlananUretimMamul.MalzemeTuru = mamul.MalzemeTuru;
            planlananUretimMamul.Uinfo1 = mamul.Uinfo1;
            planlananUretimMamul.Uinfo2 = mamul.Uinfo2;
            planlananUretimMamul.ERPHareketOzelKodu = mamul.ERPHareketOzelKodu;
            planlananUretimMamul.ERPHareketOzelKodu2 = mamul.ERPHareketOzelKodu2;
            planlananUretimMamul.VaryantKodu = mamul.VaryantKodu;
            planlananUretimMamul.VaryantAdi = mamul.VaryantAdi;
            planlananUretimMamul.Kontrol = mamul.Kontrol;
            planlananUretimMamul.RotaTamamlamaZorunlulugu = mamul.RotaTamamlamaZorunlulugu;
            planlananUretimMamul.MasrafMerkeziId = mamul.MasrafMerkeziId;
            _velnonix.PlanlananUretimMamulDb.Ekle(planlananUretimMamul);
        }

        /// <summary>
        /// Copies one consumption into a snapshot row linked by planlananUretimId, keeping
        /// quantities, costs, currency, markup and warehouse fields.
        /// </summary>
        private void UretimSarfPlanlamaBilgileriniKaydet(UretimSarf sarf, int planlananUretimId)
        {
            PlanlananUretimSarf planlananUretimSarf = new PlanlananUretimSarf();
            planlananUretimSarf.PlanlananUretimId = planlananUretimId;
            planlananUretimSarf.SiraNo = sarf.SiraNo;
            planlananUretimSarf.Tur = sarf.Tur;
            planlananUretimSarf.SarfKodu = sarf.SarfKodu;
            planlananUretimSarf.SarfAciklamasi = sarf.SarfAciklamasi;
            planlananUretimSarf.Miktar = sarf.Miktar;
            planlananUretimSarf.Birim = sarf.Birim;
            planlananUretimSarf.BirimMaliyet = sarf.BirimMaliyet;
            planlananUretimSarf.Maliyet = sarf.Maliyet;
            planlananUretimSarf.FireOrani = sarf.FireOrani;
            planlananUretimSarf.FireMiktari = sarf.FireMiktari;
            planlananUretimSarf.Ambar = sarf.Ambar;
            planlananUretimSarf.SarfERPId = sarf.SarfERPId;
            planlananUretimSarf.BirimSetiId = sarf.BirimSetiId;
            planlananUretimSarf.BirimId = sarf.BirimId;
            planlananUretimSarf.UretimId = sarf.UretimId;
            planlananUretimSarf.MaliyetTuru = sarf.MaliyetTuru;
            planlananUretimSarf.BirimMaliyetDoviz = sarf.BirimMaliyetDoviz;
            planlananUretimSarf.DovizTuru = sarf.DovizTuru;
            planlananUretimSarf.MaliyetDoviz = sarf.MaliyetDoviz;
            planlananUretimSarf.DovizTarihi = sarf.DovizTarihi;
            planlananUretimSarf.DovizKuru = sarf.DovizKuru;
            planlananUretimSarf.EkAciklama = sarf.EkAciklama;
            planlananUretimSarf.MarkUp = sarf.MarkUp;
            planlananUretimSarf.MarkUpOrani = sarf.MarkUpOrani;
            planlananUretimSarf.Carpan1 = sarf.Carpan1;
            planlananUretimSarf.Carpan2 = sarf.Carpan2;
            planlananUretimSarf.MalzemeIzlemeTuru = sarf.MalzemeIzlemeTuru;
            planlananUretimSarf.SarfAciklamasi2 = sarf.SarfAciklamasi2;
            planlananUretimSarf.SarfAciklamasi3 = sarf.SarfAciklamasi3;
            planlananUretimSarf.PaketMiktari = sarf.PaketMiktari;
            planlananUretimSarf.MiktarDepoKontrol = sarf.MiktarDepoKontrol;
            planlananUretimSarf.MalzemeTuru = sarf.MalzemeTuru;
            planlananUretimSarf.HareketOzelKodId = sarf.HareketOzelKodId;
            planlananUretimSarf.ERPHareketOzelKodu = sarf.ERPHareketOzelKodu;
            planlananUretimSarf.ERPHareketOzelKodu2 = sarf.ERPHareketOzelKodu2;
            planlananUretimSarf.VaryantKodu = sarf.VaryantKodu;
            planlananUretimSarf.VaryantAdi = sarf.VaryantAdi;
            planlananUretimSarf.Kontrol = sarf.Kontrol;
            planlananUretimSarf.RezervDurum = sarf.RezervDurum;
            planlananUretimSarf.Uinfo1 = sarf.Uinfo1;
            planlananUretimSarf.Uinfo2 = sarf.Uinfo2;
            planlananUretimSarf.SevkiyatBilesenKontrol = sarf.SevkiyatBilesenKontrol;
            planlananUretimSarf.MasrafCarpani = sarf.MasrafCarpani;
            planlananUretimSarf.MasrafMerkeziId = sarf.MasrafMerkeziId;
            _velnonix.PlanlananUretimSarfDb.Ekle(planlananUretimSarf);
        }
    }
}
