/*
 * Creates, copies, updates and deletes recipes together with their products, consumables, route
 * plans, feature sets and attached files. All of this work is staged through one unit of work. The
 * insert, update and delete paths each run inside a transaction that is rolled back on any
 * exception. Inserts call SaveChanges partway through, so that database-generated ids of the
 * recipe, each product and each route plan can be written into child rows before the final save
 * and commit. Updates diff a new DTO against the stored one by id: rows with id 0 are added, rows
 * with positive ids are updated, and old ids missing from the new DTO are deleted. The new DTO is
 * kept in a field that the private update helpers read, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.Mappers;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Besides the injected unit of work and logger, an instance keeps the update DTO from the last
    /// DegistirKaydet call and the id from the last YeniKaydet call.
    /// </summary>
    public class ReceteKayitService
    {
        /// <summary>
        /// Every repository, every SaveChanges and transaction call, and every service reached
        /// through ServiceContext goes through this single unit of work, so their changes share one
        /// transaction.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        private readonly ILogger<ReceteKayitService> _logger;

        /// <summary>
        /// New state of the recipe being updated. DegistirKaydet sets it first, and ReceteGuncelle,
        /// MamulleriGuncelle, SarflariGuncelle and RotaPlanlariniGuncelle read it, so those helpers
        /// depend on that assignment.
        /// </summary>
        private ReceteDTO _guncelReceteDTO;

        public ReceteKayitService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            // The logger is created from the factory for this type; only ReceteSil writes to it.
            _logger = loggerFactory.CreateLogger<ReceteKayitService>();
        }

        /// <summary>
        /// Inserts receteDTO as a new recipe, or as a copy of an existing one when Kopyala is set,
        /// and mutates receteDTO along the way: blank rows are removed, ids may be zeroed and the
        /// save dates are written back. On success the new id is readable through ReceteIdAl.
        /// </summary>
        public void YeniKaydet(ReceteDTO receteDTO, int kullaniciId)
        {
            try
            {
                _velnonix.BeginTransaction();

                // Rows with a null or empty code are dropped before mapping, so they produce no
                // records; a code made only of spaces is kept.
                receteDTO.MamullerDTO.RemoveAll(x => x.MamulKodu == "" || x.MamulKodu == null);

                receteDTO.SarflarDTO.RemoveAll(x => x.SarfKodu == "" || x.SarfKodu == null);

                // Taken before ReceteninIdleriniSil sets receteDTO.Id to 0, because the source
                // recipe's id is still needed at the end to find its files.
                int kopyalananReceteId = receteDTO.Id;

                // eğer reçete kopyalanıyorsa tüm ıd'leri/tabloda ihtiyaç duyulmayanları (čünkü primary key'ler yenileri) temizle
                if (receteDTO.Kopyala)
                {
                    ReceteninIdleriniSil(receteDTO);
                }

                var recete = ReceteMapper.ReceteDtoToEntity(receteDTO);
                // The DTO gets the same timestamp and a null change date, so the caller sees
                // exactly what was stored.
                recete.KayitTarihi = DateTime.Now;
                recete.DegistirmeTarihi = null;
                receteDTO.KayitTarihi = recete.KayitTarihi;
                receteDTO.DegistirmeTarihi = null;

                _velnonix.ReceteDb.Ekle(recete);

                // This first save makes recete.Id available; the feature set, products, operation
                // links and route plans below all refer to it.
                _velnonix.SaveChanges(); // recete id'si aliniyor

                if (receteDTO.OzellikSeti != null) // Ekle ise ProdukOzellikSetiKodu null gelebilir
                {
                    // For a recipe-level feature set, both the record id and the module record id
                    // are the recipe id. Product-level sets below use the product id as KayitId
                    // instead.
                    receteDTO.OzellikSeti.KayitId = recete.Id;
                    receteDTO.OzellikSeti.ModulKayitId = recete.Id;
                    _velnonix.OzellikSetiKayitlariDb.Ekle(receteDTO.OzellikSeti);

                    // Feature values are stored only together with a set; values on a DTO whose
                    // OzellikSeti is null are ignored.
                    receteDTO.OzellikDegerleri.ForEach(x =>
                    {
                        x.KayitId = recete.Id;
                        x.ModulKayitId = recete.Id;
                        _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                    });
                }

                foreach (var mamulDTO in receteDTO.MamullerDTO)
                {
                    var mamul = ReceteMapper.ReceteMamulDtoToEntity(mamulDTO);
                    mamul.Recete = recete;
                    _velnonix.ReceteMamulDb.Ekle(mamul);
                    // Adding the product to recete.Mamuller matters for copying, since
                    // ReceteDokumanlariniKopyala matches files against the MamulERPId values in
                    // this collection.
                    recete.Mamuller.Add(mamul);

                    // One save per product is needed so that mamul.Id is known for its feature
                    // set; three products mean three intermediate saves inside the transaction.
                    _velnonix.SaveChanges(); // mamul id'si aliniyor

                    if (mamulDTO.OzellikSeti != null) // Hiçbir özellik mevcut değilse ProdukOzellikSetiKodu null gelebilir
                    {
                        mamulDTO.OzellikSeti.KayitId = mamul.Id;
                        mamulDTO.OzellikSeti.ModulKayitId = recete.Id;
                        _velnonix.OzellikSetiKayitlariDb.Ekle(mamulDTO.OzellikSeti);

                        mamulDTO.OzellikDegerleri.ForEach(x =>
                        {
                            x.KayitId = mamul.Id;
                            x.ModulKayitId = recete.Id;
                            _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                        });
                    }
                }

                foreach (var sarfDTO in receteDTO.SarflarDTO)
                {
                    var sarf = ReceteMapper.ReceteSarfDtoToEntity(sarfDTO);
                    sarf.Recete = recete;
                    _velnonix.ReceteSarfDb.Ekle(sarf);
                    // Consumables need no id of their own here, so no save is made per row. This
                    // collection feeds the SarfERPId matching in ReceteDokumanlariniKopyala.
                    recete.Sarflar.Add(sarf);
                }

                // The check passes for any row whose text is not exactly empty, including null.
                // The helper then skips null or whitespace text and non-Malzeme rows, so the list
                // passed on can still be empty.
                if (receteDTO.SarflarDTO.Any(x => x.SarfOperasyonTanimlari != ""))
                {
                    List<SarfOperasyonTanim> listeSarfOpTanim = GuncelSarfOperasyonTanimListesiniGetir(receteDTO.SarflarDTO, recete.Id);
                    _velnonix.SarfOperasyonTanimDb.TopluEkleGuncelleSil(SarfOperasyonTanimTur.Recete, recete.Id, listeSarfOpTanim);
                }

                foreach (var plan in receteDTO.RotaPlanlari)
                {
                    // Plans are inserted with id 0 whether or not the recipe is a copy, so each
                    // plan always becomes a new row.
                    plan.Id = 0; // Tüm id'ler sıfırlandı.
                    plan.Recete = recete;
                    _velnonix.ReceteRotaPlaniDb.Ekle(plan);
                    recete.RotaPlanlari.Add(plan);

                    // The plan must be saved before its machines, so that plan.Id can be copied
                    // into each machine's ReceteRotaPlaniId.
                    _velnonix.SaveChanges(); // dbOlarakRotaPlaniId aliniyor

                    foreach (var makina in plan.Makineler)
                    {
                        makina.ReceteRotaPlaniId = plan.Id;
                    }

                    _velnonix.ReceteRotaPlaniMakineDb.TopluEkleGuncelleSil(plan.Id, plan.Makineler);
                }

                // Set after the recipe has been saved but before the commit. If a later step
                // throws, the transaction is rolled back while this property keeps the id.
                ReceteIdAl = recete.Id;

                _velnonix.ServiceContext.NotificationService.ReceteEklendi(recete.Id, receteDTO.ReceteAciklamasi, kullaniciId);

                if (receteDTO.Kopyala)
                {
                    // Uses the id captured before the ids were cleared. By this point
                    // recete.Mamuller and recete.Sarflar are filled, which the file matching
                    // relies on.
                    ReceteDokumanlariniKopyala(kopyalananReceteId, recete);
                }

                // Stores what was staged after the last intermediate save, such as the consumable
                // rows and copied files, before the commit.
                _velnonix.SaveChanges();

                _velnonix.CommitTransaction();
            }
            catch (Exception)
            {
                // Any failure, including one from an intermediate save, undoes everything since
                // BeginTransaction, and the original exception is rethrown unchanged.
                _velnonix.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Builds one SarfOperasyonTanim per operation id listed in a Malzeme consumable's
        /// comma-separated SarfOperasyonTanimlari, tagged as a recipe link with receteId as
        /// KayitId. For example, a row with SarfERPId 40 and text "3,7" yields two entries: (40, 3)
        /// and (40, 7).
        /// </summary>
        private List<SarfOperasyonTanim> GuncelSarfOperasyonTanimListesiniGetir(List<ReceteSarfDTO> sarflarDTO, int receteId)
        {
            List<SarfOperasyonTanim> listeSarfOpTanim = new List<SarfOperasyonTanim>();
            // Only entries of type SarfTuru.Malzeme get operation links; other consumable types are
            // ignored even if they carry operation text.
            foreach (ReceteSarfDTO sarfDTO in sarflarDTO.Where(x => x.Tur == SarfTuru.Malzeme))
            {
                if (!string.IsNullOrWhiteSpace(sarfDTO.SarfOperasyonTanimlari))
                {
                    string[] operasyonlar = sarfDTO.SarfOperasyonTanimlari.Split(',');
                    foreach (string operasyon in operasyonlar)
                    {
                        // Convert.ToInt32 accepts spaces around a number, as in "3, 7". An empty
                        // piece, as in "3,,7", or any non-numeric piece throws instead, which
                        // aborts and rolls back the calling save.
                        SarfOperasyonTanim sarfOpTanim = new SarfOperasyonTanim()
                        {
                            Tur = SarfOperasyonTanimTur.Recete,
                            KayitId = receteId,
                            SarfErpId = sarfDTO.SarfERPId,
                            OperasyonId = Convert.ToInt32(operasyon)
                        };
                        listeSarfOpTanim.Add(sarfOpTanim);
                    }
                }
            }
            return listeSarfOpTanim;
        }

        /// <summary>
        /// Prepares a copied recipe for insertion by setting its own id, and each product,
        /// consumable and route plan's id and recipe id, to 0 so that new ones are generated. Route
        /// plan machines are rebuilt by MakineService with 0 as the plan id. Feature sets and
        /// values are left as they are, and YeniKaydet assigns their record ids after each save.
        /// </summary>
        private void ReceteninIdleriniSil(ReceteDTO receteDTO)
        {
            receteDTO.Id = 0;

            receteDTO.MamullerDTO.ForEach(x =>
            {
                x.Id = 0;
                x.ReceteId = 0;
            });

            receteDTO.SarflarDTO.ForEach(x =>
            {
                x.Id = 0;
                x.ReceteId = 0;
            });

            receteDTO.RotaPlanlari.ForEach(x =>
            {
                x.Id = 0;
                x.ReceteId = 0;
                x.Makineler = _velnonix.ServiceContext.MakineService
                                             .ReceteRotaPlaniMakineleriniKopyalamayaHazirla(x.Makineler, 0);
            });
        }

        /// <summary>
        /// Deletes a recipe and everything tied to it: products, consumables, route plans,
        /// recipe-module feature records, ReceteMamul and ReceteHammadde files, consumable
        /// operation links, components and packaging. All related rows are loaded first and deleted
        /// afterwards, inside one transaction.
        /// </summary>
        public void ReceteSil(int receteId, int kullaniciId)
        {
            try
            {
                _velnonix.BeginTransaction();

                // The recipe is read first because its DosyaVeritabani is needed both to look up
                // its files and to delete them.
                Recete recete = _velnonix.ReceteDb.IdIleBul(receteId);
                List<ReceteMamul> mamulListesi = _velnonix.ReceteMamulDb.ReceteIdIleBul(receteId);
                List<ReceteSarf> sarfListesi = _velnonix.ReceteSarfDb.ReceteIdIleBul(receteId);
                List<ReceteRotaPlani> rotaPlaniListesi = _velnonix.ReceteRotaPlaniDb.ReceteIdIleBul(receteId);

                // Feature records are found by module and recipe id. Inserts write the recipe id
                // as ModulKayitId on both recipe-level and product-level sets and values, so both
                // kinds are collected here.
                List<OzellikSetiKayitlari> receteOzellikSetListesi = _velnonix.OzellikSetiKayitlariDb.Bul(new OzellikSetiKayitlariFiltre()
                {
                    Modul = OzellikModul.Recete,
                    ModulKayitId = receteId
                });

                List<OzellikDegerKayitlari> receteOzellikDegerListesi = _velnonix.OzellikDegerKayitlariDb.Bul(new OzellikDegerKayitlariFiltre()
                {
                    Modul = OzellikModul.Recete,
                    ModulKayitId = receteId
                });

                List<Dosya> receteDosyalari = _velnonix.DosyaDb.Bul(recete.DosyaVeritabani, DosyaTuru.ReceteMamul, receteId);
                List<Dosya> receteRotaPlaniDosyalari = _velnonix.DosyaDb.Bul(recete.DosyaVeritabani, DosyaTuru.ReceteHammadde, receteId);
                // Both file types are merged so that one loop deletes them; each delete again
                // passes the recipe's DosyaVeritabani.
                List<Dosya> receteDosyalari_ = receteDosyalari.Concat(receteRotaPlaniDosyalari).ToList();

                List<SarfOperasyonTanim> sarfOpTanimListesi = _velnonix.SarfOperasyonTanimDb
                    .Bul(SarfOperasyonTanimTur.Recete, new SarfOperasyonTanimFiltre()
                                                                    {
                                                                        KayitId = receteId
                                                                    });

                // Components and packaging are removed through their own services before the
                // recipe rows. This recipe-level packaging call passes null, where the per-product
                // call in MamulleriGuncelle passes a product id.
                _velnonix.ServiceContext.MamulBilesenService.ReceteBilesenleriniReceteIdIleSil(receteId);
                _velnonix.ServiceContext.PaketlemeService.ModulPaketlemeyiSil(TanimliPaketModul.Recete, receteId, null);

                _velnonix.ReceteDb.Sil(recete);
                mamulListesi.ForEach(x => _velnonix.ReceteMamulDb.Sil(x));
                sarfListesi.ForEach(x => _velnonix.ReceteSarfDb.Sil(x));
                rotaPlaniListesi.ForEach(x => _velnonix.ReceteRotaPlaniDb.Sil(x));
                receteOzellikSetListesi.ForEach(x => _velnonix.OzellikSetiKayitlariDb.Sil(x));
                receteOzellikDegerListesi.ForEach(x => _velnonix.OzellikDegerKayitlariDb.Sil(x));

                receteDosyalari_.ForEach(x => _velnonix.DosyaDb.Sil(recete.DosyaVeritabani, x.Id));

                sarfOpTanimListesi.ForEach(x => _velnonix.SarfOperasyonTanimDb.Sil(x));

                // The notification reads the id and description from the recipe object, which
                // stays in memory after being marked for deletion.
                _velnonix.ServiceContext.NotificationService.ReceteSilindi(recete.Id, recete.ReceteAciklamasi, kullaniciId);

                _velnonix.SaveChanges();

                _velnonix.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Both ids are logged before the rollback, so the failed attempt is recorded even
                // if the rollback itself throws.
                _logger.LogError(ex, "Reçete silinirken hata oluştu, silme iptal edildi. ReceteId: {ReceteId}, KullaniciId: {KullaniciId}", receteId, kullaniciId);
                _velnonix.RollbackTransaction();
                // The failure is logged with both ids and rethrown wrapped in VELNONIXException,
                // unlike the save methods, which rethrow the original.
                throw new VELNONIXException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Id of the recipe most recently inserted by YeniKaydet on this instance. It stays 0 until
        /// an insert reaches that step, and updates and deletes do not change it.
        /// </summary>
        public int ReceteIdAl { get; private set; }

        /// <summary>
        /// Updates a stored recipe from guncelReceteDTO, using eskiRecete as the state to diff
        /// against. The steps run in order: the recipe row and its feature set, then products,
        /// consumables and route plans, then operation links, notification, save and commit.
        /// </summary>
        public void DegistirKaydet(ReceteDTO eskiRecete, ReceteDTO guncelReceteDTO, int kullaniciId)
        {
            _guncelReceteDTO = guncelReceteDTO;

            try
            {
                _velnonix.BeginTransaction();

                // ReceteGuncelle also strips blank-code rows from the new DTO, which must happen
                // before the helpers below partition those lists.
                var guncelRecete = ReceteGuncelle(eskiRecete);

                MamulleriGuncelle(eskiRecete, guncelRecete);

                SarflariGuncelle(eskiRecete, guncelRecete);

                RotaPlanlariniGuncelle(eskiRecete, guncelRecete);

                // Links are built with eskiRecete.Id. Unlike in YeniKaydet, this list is passed on
                // even when it is empty.
                List<SarfOperasyonTanim> listeSarfOpTanim = GuncelSarfOperasyonTanimListesiniGetir(guncelReceteDTO.SarflarDTO, eskiRecete.Id);

                _velnonix.SarfOperasyonTanimDb.TopluEkleGuncelleSil(SarfOperasyonTanimTur.Recete, eskiRecete.Id, listeSarfOpTanim);

                _velnonix.ServiceContext.NotificationService.ReceteDegistirildi(_guncelReceteDTO.Id, _guncelReceteDTO.ReceteAciklamasi, kullaniciId);

                _velnonix.SaveChanges();

                _velnonix.CommitTransaction();
            }
            catch (Exception)
            {
                _velnonix.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Maps the new DTO to an entity, stamps the change time on both, marks the entity for
        /// update and reconciles the recipe-level feature set. There are four cases. A new set with
        /// no old set adds the set and its values. When both exist, the set is updated and its
        /// values are diffed against the old ones. When only the old set exists, it is deleted
        /// along with its values. When neither exists, nothing happens.
        /// </summary>
        private Recete ReceteGuncelle(ReceteDTO eskiRecete)
        {
            _guncelReceteDTO.MamullerDTO.RemoveAll(x => x.MamulKodu == "" || x.MamulKodu == null);
            _guncelReceteDTO.SarflarDTO.RemoveAll(x => x.SarfKodu == "" || x.SarfKodu == null);

            var guncelRecete = ReceteMapper.ReceteDtoToEntity(_guncelReceteDTO);
            guncelRecete.DegistirmeTarihi = DateTime.Now;
            _guncelReceteDTO.DegistirmeTarihi = guncelRecete.DegistirmeTarihi;

            _velnonix.ReceteDb.Guncelle(guncelRecete);

            if (_guncelReceteDTO.OzellikSeti != null) // Hem gerçek özellikler hem de özelliklere bağlı diğer özellikler için
            {
                // Ids are written onto the set and values before choosing between add and update,
                // so either path stores the recipe id.
                _guncelReceteDTO.OzellikSeti.KayitId = _guncelReceteDTO.Id;
                _guncelReceteDTO.OzellikSeti.ModulKayitId = _guncelReceteDTO.Id;

                _guncelReceteDTO.OzellikDegerleri.ForEach(x =>
                {
                    x.KayitId = _guncelReceteDTO.Id;
                    x.ModulKayitId = _guncelReceteDTO.Id;
                });

                if (eskiRecete.OzellikSeti == null)
                {
                    _velnonix.OzellikSetiKayitlariDb.Ekle(_guncelReceteDTO.OzellikSeti);
                    _guncelReceteDTO.OzellikDegerleri.ForEach(x => _velnonix.OzellikDegerKayitlariDb.Ekle(x));
                }
                else
                {
                    _velnonix.OzellikSetiKayitlariDb.Guncelle(_guncelReceteDTO.OzellikSeti);
                    _velnonix.OzellikDegerKayitlariDb.TopluEkleGuncelleSil(eskiRecete.OzellikDegerleri, _guncelReceteDTO.OzellikDegerleri);
                }
            }
            else // Değiştir işleminde gerçek bir özelliğin üstünden kaldırma durumunda eski özellik (özellik seti ve özellik değerleri kayıtları) silinmesi için
            {
                if (eskiRecete.OzellikSeti != null)
                {
                    _velnonix.OzellikSetiKayitlariDb.Sil(eskiRecete.OzellikSeti);
                    eskiRecete.OzellikDegerleri.ForEach(x => _velnonix.OzellikDegerKayitlariDb.Sil(x));
                }
            }

            return guncelRecete;
        }

        /// <summary>
        /// Diffs products by id. For example, old ids {5, 7} and new rows {0, 7} give one added
        /// row, an update of 7 and the deletion of 5. Added products are saved one at a time to get
        /// ids for their feature sets. Updated ones reconcile their set against the matching old
        /// row in the same four ways as ReceteGuncelle.
        /// </summary>
        private void MamulleriGuncelle(ReceteDTO eskiRecete, Recete guncelRecete)
        {
            // Değiştirme sırasında eklenen mamuller
            List<ReceteMamulDTO> eklenenMamullerDTO = _guncelReceteDTO.MamullerDTO.Where(x => x.Id == 0).ToList();

            // Değiştirme sırasında güncellenen mamuller
            List<ReceteMamulDTO> guncellenenMamullerDTO = _guncelReceteDTO.MamullerDTO.Where(x => x.Id > 0).ToList();

            // Değiştirme sırasında silinen mamuller
            List<ReceteMamulDTO> silinenMamullerDTO = eskiRecete.MamullerDTO.Where(x => !_guncelReceteDTO.MamullerDTO.Any(y => y.Id == x.Id)).ToList();

            foreach (var mamulDTO in eklenenMamullerDTO)
            {
                var mamul = ReceteMapper.ReceteMamulDtoToEntity(mamulDTO);
                mamul.Recete = guncelRecete;
                _velnonix.ReceteMamulDb.Ekle(mamul);

                _velnonix.SaveChanges(); // mamul id'si aliniyor

                if (mamulDTO.OzellikSeti != null) // Hiçbir özellik mevcut değilse ProdukOzellikSetiKodu null gelebilir
                {
                    mamulDTO.OzellikSeti.KayitId = mamul.Id;
                    // Added products take the module record id from guncelRecete.Id, while updated
                    // ones below read it from the mapped entity's ReceteId.
                    mamulDTO.OzellikSeti.ModulKayitId = guncelRecete.Id;
                    _velnonix.OzellikSetiKayitlariDb.Ekle(mamulDTO.OzellikSeti);

                    mamulDTO.OzellikDegerleri.ForEach(x =>
                    {
                        x.KayitId = mamul.Id;
                        x.ModulKayitId = guncelRecete.Id;
                        _velnonix.OzellikDegerKayitlariDb.Ekle(x);
                    });
                }
            }

            foreach (var mamulDTO in guncellenenMamullerDTO)
            {
                var mamul = ReceteMapper.ReceteMamulDtoToEntity(mamulDTO);
                _velnonix.ReceteMamulDb.Guncelle(mamul);

                ReceteMamulDTO eskiMamulDTO = eskiRecete.MamullerDTO.Find(x => x.Id == mamulDTO.Id);

                if (mamulDTO.OzellikSeti != null) // Hem gerçek özellikler hem de özelliklere bağlı diğer özellikler için
                {
                    mamulDTO.OzellikSeti.KayitId = mamul.Id;
                    mamulDTO.OzellikSeti.ModulKayitId = mamul.ReceteId;

                    mamulDTO.OzellikDegerleri.ForEach(x =>
                    {
                        x.KayitId = mamul.Id;
                        x.ModulKayitId = mamul.ReceteId;
                    });

                    if (eskiMamulDTO.OzellikSeti == null)
                    {
                        _velnonix.OzellikSetiKayitlariDb.Ekle(mamulDTO.OzellikSeti);
                        mamulDTO.OzellikDegerleri.ForEach(x => _velnonix.OzellikDegerKayitlariDb.Ekle(x));
                    }
                    else
                    {
                        _velnonix.OzellikSetiKayitlariDb.Guncelle(mamulDTO.OzellikSeti);
                        _velnonix.OzellikDegerKayitlariDb.TopluEkleGuncelleSil(eskiMamulDTO.OzellikDegerleri, mamulDTO.OzellikDegerleri);
                    }
                }
                else // Değiştir işleminde gerçek bir özelliğin üstünden kaldırma durumunda eski özellik (özellik seti ve özellik değerleri kayıtları) silinmesi için
                {
                    if (eskiMamulDTO.OzellikSeti != null)
                    {
                        _velnonix.OzellikSetiKayitlariDb.Sil(eskiMamulDTO.OzellikSeti);
                        eskiMamulDTO.OzellikDegerleri.ForEach(x => _velnonix.OzellikDegerKayitlariDb.Sil(x));
                    }
                }
            }

            // Deleted products are the old rows whose id is absent from the new list, including
            // any row ReceteGuncelle dropped for a blank code. Each one's components and packaging
            // entry are removed before the product row itself.
            foreach (var mamulDTO in silinenMamullerDTO)
            {
                _velnonix.ReceteMamulBilesenDb.ReceteMamulIdIleSil(mamulDTO.Id);
                _velnonix.ServiceContext.PaketlemeService.ModulPaketlemeyiSil(TanimliPaketModul.Recete, eskiRecete.Id, mamulDTO.Id);

                var mamul = ReceteMapper.ReceteMamulDtoToEntity(mamulDTO);
                _velnonix.ReceteMamulDb.Sil(mamul);

                // The feature set is deleted only when the row has at least one feature value; a
                // null or empty value list skips both the set and the values.
                if (mamulDTO.OzellikDegerleri != null && mamulDTO.OzellikDegerleri.Count > 0)
                {
                    _velnonix.OzellikSetiKayitlariDb.Sil(mamulDTO.OzellikSeti);
                    mamulDTO.OzellikDegerleri.ForEach(x => _velnonix.OzellikDegerKayitlariDb.Sil(x));
                }
            }
        }

        /// <summary>
        /// Consumables are not split here. The whole new list, linked to guncelRecete, and the
        /// whole old list, both mapped to entities, go to ReceteSarfDb.TopluEkleGuncelleSil
        /// together.
        /// </summary>
        private void SarflariGuncelle(ReceteDTO eskiRecete, Recete guncelRecete)
        {
            var yeniSarflar = ReceteMapper.ReceteSarfDtoListToEntityList(_guncelReceteDTO.SarflarDTO);

            yeniSarflar.ForEach(x => x.Recete = guncelRecete);

            var eskiSarflar = ReceteMapper.ReceteSarfDtoListToEntityList(eskiRecete.SarflarDTO);

            _velnonix.ReceteSarfDb.TopluEkleGuncelleSil(yeniSarflar, eskiSarflar);
        }

        /// <summary>
        /// Diffs route plans by id in the same way as products. Added plans are saved one at a time
        /// so their new id can be written into their machines, and updated plans pass their
        /// machines on with their existing id. Deleted plans remove each machine and that machine's
        /// equipment explicitly, using the data held on the old DTO.
        /// </summary>
        private void RotaPlanlariniGuncelle(ReceteDTO eskiRecete, Recete guncelRecete)
        {
            var eklenenRotaPlanlari = _guncelReceteDTO.RotaPlanlari.Where(x => x.Id == 0).ToList();
            var guncellenenRotaPlanlari = _guncelReceteDTO.RotaPlanlari.Where(x => x.Id > 0).ToList();
            var silinenRotaPlanlari = eskiRecete.RotaPlanlari
                .Where(x => !_guncelReceteDTO.RotaPlanlari.Any(y => y.Id == x.Id)).ToList();

            foreach (var plan in eklenenRotaPlanlari)
            {
                plan.Recete = guncelRecete;

                _velnonix.ReceteRotaPlaniDb.Ekle(plan);

                _velnonix.SaveChanges(); // rota plani id'si aliniyor

                foreach (var makina in plan.Makineler)
                {
                    makina.ReceteRotaPlaniId = plan.Id;
                }

                _velnonix.ReceteRotaPlaniMakineDb.TopluEkleGuncelleSil(plan.Id, plan.Makineler);
            }

            foreach (var plan in guncellenenRotaPlanlari)
            {
                _velnonix.ReceteRotaPlaniDb.Guncelle(plan);
                _velnonix.ReceteRotaPlaniMakineDb.TopluEkleGuncelleSil(plan.Id, plan.Makineler);
            }

            foreach (var plan in silinenRotaPlanlari)
            {
                _velnonix.ReceteRotaPlaniDb.Sil(plan);

                if (plan.Makineler.Count > 0)
                {
                    foreach (var makina in plan.Makineler)
                    {
                        _velnonix.ReceteRotaPlaniMakineDb.Sil(makina);

                        foreach (var ekipman in makina.Ekipmanlar)
                        {
                            _velnonix.ReceteRotaPlaniMakineEkipmanDb.Sil(ekipman);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After dropping blank-code rows, only issues updates for the recipe, its products and its
        /// consumables. Nothing is added or deleted, and feature sets, route plans and operation
        /// links are untouched. It opens no transaction and calls no SaveChanges, so the changes
        /// stay staged on the unit of work until the caller saves.
        /// </summary>
        public void DegistirKaydetHizli(ReceteDTO receteDTO)
        {
            receteDTO.MamullerDTO.RemoveAll(x => x.MamulKodu == "" || x.MamulKodu == null);
            receteDTO.SarflarDTO.RemoveAll(x => x.SarfKodu == "" || x.SarfKodu == null);

            var guncelRecete = ReceteMapper.ReceteDtoToEntity(receteDTO);
            guncelRecete.DegistirmeTarihi = DateTime.Now;
            receteDTO.DegistirmeTarihi = guncelRecete.DegistirmeTarihi;

            _velnonix.ReceteDb.Guncelle(guncelRecete);

            foreach (var mamulDTO in receteDTO.MamullerDTO)
            {
                var mamul = ReceteMapper.ReceteMamulDtoToEntity(mamulDTO);
                _velnonix.ReceteMamulDb.Guncelle(mamul);
            }

            foreach (var sarfDTO in receteDTO.SarflarDTO)
            {
                var sarf = ReceteMapper.ReceteSarfDtoToEntity(sarfDTO);
                _velnonix.ReceteSarfDb.Guncelle(sarf);
            }
        }

        /// <summary>
        /// Copies the source recipe's file records to the new recipe. A ReceteMamul file is copied
        /// only when its KayitId equals one of the new products' MamulERPId values, and a
        /// ReceteHammadde file only when it matches a consumable's SarfERPId. For example, with
        /// products {101, 102}, a file with KayitId 103 is skipped. Each copy is the loaded Dosya
        /// object itself, given id 0 and the new recipe id as ModulId before Ekle.
        /// </summary>
        private void ReceteDokumanlariniKopyala(int kopyalananReceteId, Recete yeniRecete)
        {
            if (kopyalananReceteId == 0 || yeniRecete == null)
            {
                return;
            }

            Recete kopyalananRecete = _velnonix.ReceteDb.IdIleBul(kopyalananReceteId);
            List<Dosya> kopyalananReceteDosya = _velnonix.DosyaDb.Bul(kopyalananRecete.DosyaVeritabani, DosyaTuru.ReceteMamul, kopyalananRecete.Id);

            // Returning here when there are no ReceteMamul files also ends the method before the
            // ReceteHammadde files are looked up.
            if (!kopyalananReceteDosya.Any())
            {
                return;
            }

            // Mamul id'lerini de eşlersek reçete içindeki mamul numarası garanti olarak eşleşmiş olacak.
            List<int> mamulIdler = yeniRecete.Mamuller.Select(x => x.MamulERPId).ToList();
            foreach (Dosya dosya in kopyalananReceteDosya)
            {
                if (mamulIdler.Contains(dosya.KayitId))
                {
                    dosya.Id = 0;
                    dosya.ModulId = yeniRecete.Id;
                    _velnonix.DosyaDb.Ekle(dosya);
                }
            }

            List<Dosya> kopyalananReceteRotaPlaniDosya = _velnonix.DosyaDb.Bul(kopyalananRecete.DosyaVeritabani, DosyaTuru.ReceteHammadde, kopyalananRecete.Id);

            if (!kopyalananReceteRotaPlaniDosya.Any())
            {
                return;
            }

            List<int> sarfIdler = yeniRecete.Sarflar.Select(x => x.SarfERPId).ToList();
            foreach (Dosya dosya in kopyalananReceteRotaPlaniDosya)
            {
                if (sarfIdler.Contains(dosya.KayitId))
                {
                    dosya.Id = 0;
                    dosya.ModulId = yeniRecete.Id;
                    _velnonix.DosyaDb.Ekle(dosya);
                }
            }
        }

        /// <summary>
        /// Converts an entity to a DTO and sorts its lists: products by Tur then IslemSira,
        /// consumables by Tur then SiraNo, and route plans by OperasyonSirasi. For example,
        /// products with (Tur, sira) values (2,1), (1,5) and (1,2) come out as (1,2), (1,5), (2,1).
        /// </summary>
        public ReceteDTO ReceteModelDtoModeleCevir(Recete recete)
        {
            ReceteDTO receteDTO = ReceteMapper.ReceteEntityToDto(recete);

            List<ReceteMamulDTO> mamullerDTO = ReceteMapper.ReceteMamulEntityListToDtoList(recete.Mamuller);
            receteDTO.MamullerDTO = mamullerDTO.OrderBy(x => x.Tur).ThenBy(x => x.IslemSira).ToList();

            List<ReceteSarfDTO> sarflarDTO = ReceteMapper.ReceteSarfEntityListToDtoList(recete.Sarflar);
            receteDTO.SarflarDTO = sarflarDTO.OrderBy(x => x.Tur).ThenBy(x => x.SiraNo).ToList();

            // Route plans are sorted from the list the mapper placed on the DTO, not read again
            // from recete.RotaPlanlari.
            receteDTO.RotaPlanlari = receteDTO.RotaPlanlari.OrderBy(x => x.OperasyonSirasi).ToList();

            return receteDTO;
        }

        /// <summary>
        /// Reverse conversion with the same sort keys. A null RotaPlanlari on the DTO becomes an
        /// empty list, while the product and consumable lists go straight to the mapper.
        /// </summary>
        public Recete DtoModelReceteModeleCevir(ReceteDTO receteDto)
        {
            Recete recete = ReceteMapper.ReceteDtoToEntity(receteDto);
            recete.Mamuller = ReceteMapper.ReceteMamulDtoListToEntityList(receteDto.MamullerDTO).OrderBy(x => x.Tur).ThenBy(x => x.IslemSira).ToList();
            recete.Sarflar = ReceteMapper.ReceteSarfDtoListToEntityList(receteDto.SarflarDTO).OrderBy(x => x.Tur).ThenBy(x => x.SiraNo).ToList();
            recete.RotaPlanlari = receteDto.RotaPlanlari != null ? receteDto.RotaPlanlari.OrderBy(x => x.OperasyonSirasi).ToList() : new List<ReceteRotaPlani>();

            return recete;
        }

        /// <summary>
        /// Etiket basım sayfasında tüm reçetelerde gözükmesini istediğimiz etiketler için kullanılmakta.
        /// Bu etiketler "MamulEtiketRaporTasarimi" ekranında "Reçete" adı ile sınıflandırılmış ve "Etiket Bas" butonu üzerinde yer alacak etiketler.
        /// </summary>
        public List<RaporTasarimi> MamulEtiketRaporTasarimlariniAl()
        {
            // Returns the designs registered for the MamulEtiket module; no recipe id is involved,
            // so the result is the same for every recipe.
            return _velnonix.RaporTasarimiDb.ModulIleBul(RaporModulu.MamulEtiket);
        }
    }
}
