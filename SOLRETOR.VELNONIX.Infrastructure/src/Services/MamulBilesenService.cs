/*
 * Manages master component cards (MamulBilesen) with their barcodes, the component rows attached
 * to recipe products and production products, and packages built from selected component rows.
 * Every read and write goes through the shared unit of work `_velnonix`, and many steps call
 * SaveChanges straight away so that a new record's Id exists before the next step uses it. A
 * barcode is checked against component barcodes, packages and the ERP unit barcodes of the firm
 * before it is stored. Bulk row creation finds or creates a master for each selected type and
 * draws barcodes from the first template returned. Transferring a recipe copies its component rows
 * to the matching production products and then repoints their package ids to the matching
 * production packages.
 */
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Reçete ve üretim mamul bileşen işlemleri.
    /// </summary>
    public class MamulBilesenService
    {
        /// <summary>
        /// Unit of work that supplies every repository, the ERP context, the system settings and
        /// the other services used here; SaveChanges on it persists the pending changes.
        /// </summary>
        private readonly VELNONIXUnitOfWork _velnonix;

        public MamulBilesenService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
        }

        /// <summary>
        /// Firma numarasına göre bileşen tanım listesi döndürür.
        /// </summary>
        public List<MamulBilesen> BilesenleriListele(short firmaNo, MamulBilesenFiltre filtre = null)
        {
            // The filter defaults to null and is passed to the repository unchanged.
            return _velnonix.MamulBilesenDb.Bul(firmaNo, filtre);
        }

        /// <summary>
        /// Etiket basımı veya seri lot paketlenmiş ürün için benzersiz kod üretir ve gerekirse DB'ye kaydeder.
        /// </summary>
        public string BenzersizKodUret(
            int? mamulBilesenId,
            int? uretimMamulId,
            string barkod,
            string seriLotKodu,
            double miktar,
            int kullaniciId,
            bool kalici)
        {
            // The code is the local time as a 15-character string: two-digit year, month, day,
            // hour, minute and second, then three-digit milliseconds. If that value is already
            // recorded, the loop formats the clock again until the millisecond changes and an
            // unused value appears.
            string benzersizKod;
            do
            {
                benzersizKod = DateTime.Now.ToString("yyMMddHHmmssfff");
            }
            while (_velnonix.UretilenBilesenKayitDb.BenzersizKodVarMi(benzersizKod));

            // Only persistent codes are written to UretilenBilesenKayit, so the uniqueness check
            // above only knows about codes made earlier with kalici set to true.
            if (kalici)
            {
                // The record links the code to a master component, a production product, or both,
                // since both ids are nullable and stored as given.
                _velnonix.UretilenBilesenKayitDb.Ekle(new UretilenBilesenKayit
                {
                    MamulBilesenId = mamulBilesenId,
                    UretimMamulId = uretimMamulId,
                    BenzersizKod = benzersizKod,
                    Barkod = barkod,
                    SeriLotKodu = seriLotKodu,
                    Miktar = miktar,
                    OlusturmaTarihi = DateTime.Now,
                    KullaniciId = kullaniciId
                });
                _velnonix.SaveChanges();
            }

            return benzersizKod;
        }

        public MamulBilesen MasterBilesenBul(int id)
        {
            return _velnonix.MamulBilesenDb.IdIleBul(id);
        }

        /// <summary>
        /// Master bileşen kartını kaydeder. Barkod boş bırakılırsa barkod kaydı oluşturulmaz.
        /// </summary>
        public MamulBilesen MasterBilesenKaydet(int id, MamulBilesenKaydetDTO dto, short firmaNo, int kullaniciId)
        {
            // Trimming keeps surrounding spaces out of the stored code and name. A null Kod or Ad
            // stays null and is rejected by the checks below.
            var kod = dto.Kod?.Trim();
            var ad = dto.Ad?.Trim();

            if (string.IsNullOrWhiteSpace(kod))
            {
                throw new VELNONIXException("Bileşen kodu zorunludur.");
            }

            if (string.IsNullOrWhiteSpace(ad))
            {
                throw new VELNONIXException("Bileşen adı zorunludur.");
            }

            // The card's own id is passed as the exclusion, so an edited card does not clash with
            // its own code. For a new card the id is 0 or less.
            if (_velnonix.MamulBilesenDb.KodVarMi(firmaNo, kod, id))
            {
                throw new VELNONIXException($"'{kod}' kodu zaten kullanılıyor.");
            }

            var barkod = dto.Barkod?.Trim();
            // A new card has no Id yet, so its barcode is checked here with exclusion 0, before
            // anything is saved. An existing card is checked further down, and only when its
            // barcode actually changes.
            if (id <= 0)
            {
                BarkodCakismaKontrol(barkod, firmaNo, 0);
            }

            MamulBilesen master;
            if (id > 0)
            {
                // On the update path a missing id throws before any field is changed.
                master = _velnonix.MamulBilesenDb.IdIleBul(id);
                if (master == null)
                {
                    throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {id}).");
                }
            }
            else
            {
                // FirmaNo, creation time and user are set only when the card is created. An update
                // keeps the values already on the card.
                master = new MamulBilesen
                {
                    FirmaNo = firmaNo,
                    OlusturmaTarihi = DateTime.Now,
                    KullaniciId = kullaniciId
                };
            }

            // Every editable field is overwritten from the DTO, so a null or default in the DTO
            // clears the stored value.
            master.Kod = kod;
            master.Ad = ad;
            master.BilesenTuru = dto.BilesenTuru;
            master.EtiketTasarimId = dto.EtiketTasarimId;
            master.BarkodSablonuId = dto.BarkodSablonuId;
            master.StokId = dto.StokId;
            master.En = dto.En;
            master.Boy = dto.Boy;
            master.Derinlik = dto.Derinlik;
            master.Kalinlik = dto.Kalinlik;
            master.Yon = dto.Yon;
            master.Sekil = dto.Sekil;
            master.Ozellik = dto.Ozellik;
            master.Birim = dto.Birim;
            master.Aktif = dto.Aktif;

            if (id > 0)
            {
                _velnonix.MamulBilesenDb.Guncelle(master);
            }
            else
            {
                _velnonix.MamulBilesenDb.Ekle(master);
            }

            // Saving here gives a new card its Id, which the barcode record below needs as
            // MamulBilesenId.
            _velnonix.SaveChanges();

            // A blank barcode leaves the card's existing barcode records as they are. Nothing is
            // added and nothing is removed.
            if (!string.IsNullOrWhiteSpace(barkod))
            {
                var mevcutBarkodlar = _velnonix.MamulBilesenBarkodDb.MamulBilesenIdIleListele(master.Id);
                // The record treated as the card's default is the one flagged Varsayilan, or else
                // the first one returned.
                var varsayilan = mevcutBarkodlar.FirstOrDefault(x => x.Varsayilan)
                                 ?? mevcutBarkodlar.FirstOrDefault();

                // First barcode for this card: the clash check excludes the card itself (a new card
                // was checked before it was saved), and the new barcode becomes the default.
                if (varsayilan == null)
                {
                    if (id > 0)
                    {
                        BarkodCakismaKontrol(barkod, firmaNo, master.Id);
                    }
                    _velnonix.MamulBilesenBarkodDb.Ekle(new MamulBilesenBarkod
                    {
                        MamulBilesenId = master.Id,
                        Barkod = barkod,
                        Varsayilan = true
                    });
                    _velnonix.SaveChanges();
                }
                else if (!string.Equals(varsayilan.Barkod, barkod))
                {
                    BarkodCakismaKontrol(barkod, firmaNo, master.Id);
                    varsayilan.Barkod = barkod;
                    _velnonix.MamulBilesenBarkodDb.Guncelle(varsayilan);
                    _velnonix.SaveChanges();
                }
            }

            return master;
        }

        public void MasterBilesenSil(int id)
        {
            // An unknown id returns without error. The barcode rows are removed before the card,
            // and a single SaveChanges persists both.
            var master = _velnonix.MamulBilesenDb.IdIleBul(id);
            if (master == null) return;

            foreach (var barkod in _velnonix.MamulBilesenBarkodDb.MamulBilesenIdIleListele(id))
            {
                _velnonix.MamulBilesenBarkodDb.Sil(barkod);
            }

            _velnonix.MamulBilesenDb.Sil(master);
            _velnonix.SaveChanges();
        }

        public bool KodTekilMi(short firmaNo, string kod, int haricId = 0)
        {
            // KodVarMi reports a clash, so its result is negated. A haricId of 0 checks against
            // every card of the firm.
            return !_velnonix.MamulBilesenDb.KodVarMi(firmaNo, kod, haricId);
        }

        /// <summary>
        /// Returns true on the first source that already holds the barcode. The order is component
        /// barcodes of any master except the excluded one, then packages, then the firm's ERP unit
        /// barcodes. The ERP lookup runs only when the first two find nothing. A blank barcode is
        /// never reported as in use.
        /// </summary>
        public bool BarkodKullanimda(string barkod, short firmaNo, int haricMamulBilesenId = 0)
        {
            if (string.IsNullOrWhiteSpace(barkod)) return false;

            if (_velnonix.MamulBilesenBarkodDb.BarkodBaskaBilesendeVarMi(barkod, haricMamulBilesenId))
            {
                return true;
            }

            if (_velnonix.PaketDb.BarkoduIleBul(barkod) != null)
            {
                return true;
            }

            // The ERP search is made through the context of the given firm, so the same barcode
            // can be free in one firm and taken in another.
            var firmaCtx = _velnonix.ErpContext.GetFirmContext(firmaNo);
            var erpSonuclari = firmaCtx.Services.BirimBarkod.BarkodIleMalzemeAra(barkod);
            if (erpSonuclari.Count > 0)
            {
                return true;
            }

            return false;
        }

        private void BarkodCakismaKontrol(string barkod, short firmaNo, int haricMamulBilesenId)
        {
            // A blank barcode passes without any lookup, which lets callers treat an empty barcode
            // as "no barcode".
            if (string.IsNullOrWhiteSpace(barkod)) return;

            if (BarkodKullanimda(barkod, firmaNo, haricMamulBilesenId))
            {
                throw new VELNONIXException($"'{barkod}' barkodu başka bir kayıtta (bileşen / paket / ERP) zaten kullanılıyor.");
            }
        }

        private MamulBilesen MasterBilesenBulVeyaOlustur(
            MamulBilesenTipiViewModel satir,
            short firmaNo,
            int kullaniciId)
        {
            // Null names become empty strings. Callers validate code and name beforehand, so these
            // values are normally filled.
            var kod = satir.BilesenKodu?.Trim() ?? string.Empty;
            var ad = satir.BilesenAdi?.Trim() ?? string.Empty;

            // A master is resolved in this order: by the row's id when it is positive and still
            // exists, then by code within the firm, and otherwise as a new active card. A stale id
            // therefore falls through to the code lookup.
            if (satir.MamulBilesenId.HasValue && satir.MamulBilesenId.Value > 0)
            {
                var master = _velnonix.MamulBilesenDb.IdIleBul(satir.MamulBilesenId.Value);
                if (master != null) return master;
            }

            var bulunan = _velnonix.MamulBilesenDb.KodIleBul(firmaNo, kod);
            if (bulunan != null) return bulunan;

            var yeni = new MamulBilesen
            {
                Kod = kod,
                Ad = ad,
                FirmaNo = firmaNo,
                StokId = satir.StokId,
                BilesenTuru = satir.Tip,
                EtiketTasarimTuru = satir.EtiketTasarimTuru.GetValueOrDefault(),
                EtiketTasarimId = satir.EtiketTasarimId,
                En = satir.En,
                Boy = satir.Boy,
                Birim = satir.Birim,
                Aktif = true,
                OlusturmaTarihi = DateTime.Now,
                KullaniciId = kullaniciId
            };
            _velnonix.MamulBilesenDb.Ekle(yeni);
            // The new card is saved at once so that its Id can be written into the component rows
            // and barcode records built next.
            _velnonix.SaveChanges();
            return yeni;
        }

        /// <summary>
        /// Satır için barkod üretir.
        /// İlk satırda elle girilen barkod varsa o kullanılır, diğer durumlarda barkod şablonundan sonraki barkod alınır.
        /// </summary>
        private string SatirBarkoduUret(
            MamulBilesen master,
            string elleGirilen,
            short firmaNo,
            bool ilkSatir)
        {
            string barkod;
            BarkodTuru? barkodTuru = null;

            // A typed barcode is used only for the first row of a type, and it is checked for
            // clashes with the row's own master excluded. All other rows get a template barcode.
            if (ilkSatir && !string.IsNullOrWhiteSpace(elleGirilen))
            {
                barkod = elleGirilen.Trim();
                BarkodCakismaKontrol(barkod, firmaNo, master?.Id ?? 0);
            }
            else
            {
                // Each call draws the next barcode from the first template returned, so every row
                // after the first gets its own barcode.
                var sablon = _velnonix.BarkodSablonuDb.Listele(true).FirstOrDefault();
                // With no template available, rows after the first get null. The first row reaches
                // this branch only when the typed value was null or blank, so it gets null, or an
                // empty string when the input was spaces: "  " trims to "".
                if (sablon == null)
                {
                    if (!ilkSatir) return null;
                    return elleGirilen?.Trim();
                }

                barkod = _velnonix.ServiceContext.BarkodSablonuService.SonrakiBarkod(sablon.Id, firmaNo);
                barkodTuru = sablon.BarkodTuru;
            }

            // The barcode is also recorded on the master as a non-default entry, unless some
            // barcode record already holds it. It is saved at once so that the next row's lookup
            // can see it.
            if (master != null && !string.IsNullOrWhiteSpace(barkod))
            {
                var zatenKayitli = _velnonix.MamulBilesenBarkodDb.BarkodIleBul(barkod);
                if (zatenKayitli == null)
                {
                    _velnonix.MamulBilesenBarkodDb.Ekle(new MamulBilesenBarkod
                    {
                        MamulBilesenId = master.Id,
                        Barkod = barkod,
                        BarkodTuru = barkodTuru,
                        Varsayilan = false
                    });
                    _velnonix.SaveChanges();
                }
            }

            return barkod;
        }

        private void MasterBarkoduSablondanSagla(MamulBilesen master, short firmaNo)
        {
            // Gives a master a default barcode from a template when it has none. The loaded
            // Barkodlar collection is checked first, then the database. Nothing happens when a
            // barcode exists or when no template is returned.
            if (master == null) return;

            if (master.Barkodlar != null && master.Barkodlar.Any(x => !string.IsNullOrWhiteSpace(x.Barkod)))
            {
                return;
            }

            var mevcutBarkodlar = _velnonix.MamulBilesenBarkodDb.MamulBilesenIdIleListele(master.Id);
            if (mevcutBarkodlar.Any()) return;

            var sablon = _velnonix.BarkodSablonuDb.Listele(true).FirstOrDefault();
            if (sablon == null) return;

            // This template barcode is stored without running BarkodCakismaKontrol.
            var barkod = _velnonix.ServiceContext.BarkodSablonuService.SonrakiBarkod(sablon.Id, firmaNo);
            var kayit = new MamulBilesenBarkod
            {
                MamulBilesenId = master.Id,
                Barkod = barkod,
                BarkodTuru = sablon.BarkodTuru,
                Varsayilan = true
            };
            _velnonix.MamulBilesenBarkodDb.Ekle(kayit);
            _velnonix.SaveChanges();
            // The new record is also added to the in-memory collection when it is loaded, so later
            // checks on this object can see it.
            master.Barkodlar?.Add(kayit);
        }

        private void MasterBarkoduGerekiyorsaEkle(MamulBilesen master, string barkod, BarkodTuru? barkodTuru, short firmaNo)
        {
            // Adds a barcode to a master only when it is new. It is skipped when it is blank,
            // already in the master's loaded collection, or already stored on any component
            // barcode record.
            if (string.IsNullOrWhiteSpace(barkod)) return;

            if (master.Barkodlar != null && master.Barkodlar.Any(x => x.Barkod == barkod))
            {
                return;
            }

            // A barcode already stored for any component stops here without an error. The public
            // callers run the clash check before reaching this method.
            if (_velnonix.MamulBilesenBarkodDb.BarkodIleBul(barkod) != null) return;

            BarkodCakismaKontrol(barkod, firmaNo, master.Id);

            var kayit = new MamulBilesenBarkod
            {
                MamulBilesenId = master.Id,
                Barkod = barkod,
                BarkodTuru = barkodTuru,
                Varsayilan = master.Barkodlar == null || master.Barkodlar.Count == 0
            };
            _velnonix.MamulBilesenBarkodDb.Ekle(kayit);
            _velnonix.SaveChanges();
            master.Barkodlar?.Add(kayit);
        }

        private static string MasterVarsayilanBarkod(MamulBilesen master)
        {
            // Reads only the loaded Barkodlar collection and makes no query. It returns null for a
            // null master, an unloaded collection or an empty one; otherwise the flagged default,
            // or else the first entry.
            if (master?.Barkodlar == null || master.Barkodlar.Count == 0) return null;
            return (master.Barkodlar.FirstOrDefault(x => x.Varsayilan) ?? master.Barkodlar.First()).Barkod;
        }

        /// <summary>
        /// Reçete mamul seviyesinde bileşenleri listeler.
        /// </summary>
        public List<ReceteMamulBilesen> ReceteBilesenleriniListele(int receteMamulId)
        {
            return _velnonix.ReceteMamulBilesenDb.ReceteMamulIdIleListele(receteMamulId);
        }

        /// <summary>
        /// Filtreye göre reçete bileşenlerini döndürür.
        /// </summary>
        public List<ReceteMamulBilesen> ReceteBilesenleriniBul(ReceteMamulBilesenFiltre filtre)
        {
            return _velnonix.ReceteMamulBilesenDb.Bul(filtre);
        }

        public void ReceteBilesenleriniKaydet(int receteMamulId, List<ReceteMamulBilesen> bilesenler)
        {
            // A null list is replaced by an empty list before the bulk add, update and delete
            // call.
            _velnonix.ReceteMamulBilesenDb.TopluEkleGuncelleSil(receteMamulId, bilesenler ?? new List<ReceteMamulBilesen>());
        }

        public void ReceteBilesenStokGuncelle(int bilesenId, int? stokId)
        {
            // The stock id may be null, which clears the link. An unknown row id throws, and no
            // SaveChanges is issued here.
            var bilesen = _velnonix.ReceteMamulBilesenDb.IdIleBul(bilesenId);
            if (bilesen == null) throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {bilesenId}).");
            bilesen.StokId = stokId;
            _velnonix.ReceteMamulBilesenDb.Guncelle(bilesen);
        }

        public void UretimBilesenStokGuncelle(int bilesenId, int? stokId)
        {
            // Same as the recipe version, but for a production component row.
            var bilesen = _velnonix.UretimMamulBilesenDb.IdIleBul(bilesenId);
            if (bilesen == null) throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {bilesenId}).");
            bilesen.StokId = stokId;
            _velnonix.UretimMamulBilesenDb.Guncelle(bilesen);
        }

        public void ReceteBilesenAlanGuncelle(int bilesenId, Action<ReceteMamulBilesen> guncelleme)
        {
            // The delegate changes the loaded entity in place before it goes to Guncelle. An
            // unknown id throws before the delegate runs.
            var bilesen = _velnonix.ReceteMamulBilesenDb.IdIleBul(bilesenId);
            if (bilesen == null) throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {bilesenId}).");
            guncelleme(bilesen);
            _velnonix.ReceteMamulBilesenDb.Guncelle(bilesen);
        }

        public void UretimBilesenAlanGuncelle(int bilesenId, Action<UretimMamulBilesen> guncelleme)
        {
            // Production counterpart of the delegate-based update above.
            var bilesen = _velnonix.UretimMamulBilesenDb.IdIleBul(bilesenId);
            if (bilesen == null) throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {bilesenId}).");
            guncelleme(bilesen);
            _velnonix.UretimMamulBilesenDb.Guncelle(bilesen);
        }

        /// <summary>
        /// Reçete bileşeninin barkodunu günceller.
        /// Aynı barkod başka bir yerde (bileşen veya paket) kayıtlıysa hata fırlatır.
        /// MamulBilesenId varsa master barkod listesine de ekler.
        /// </summary>
        public void ReceteBilesenBarkodGuncelle(int bilesenId, string barkod, short firmaNo)
        {
            var bilesen = _velnonix.ReceteMamulBilesenDb.IdIleBul(bilesenId);
            if (bilesen == null) throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {bilesenId}).");

            // The barcode is trimmed, so spaces alone become an empty string. A blank barcode
            // skips both the clash check and the master registration, and is then written to the
            // row, which clears it.
            barkod = barkod?.Trim();
            // The row's master is excluded, so a barcode already held by that master is accepted.
            // A row without a master excludes 0.
            BarkodCakismaKontrol(barkod, firmaNo, bilesen.MamulBilesenId ?? 0);

            if (bilesen.MamulBilesenId.HasValue && !string.IsNullOrWhiteSpace(barkod))
            {
                var master = _velnonix.MamulBilesenDb.IdIleBul(bilesen.MamulBilesenId.Value);
                // The barcode is added to the master's list only when no barcode record holds it
                // yet. It becomes the master's default only when the master has no loaded
                // barcodes.
                MasterBarkoduGerekiyorsaEkle(master, barkod, null, firmaNo);
            }

            bilesen.Barkod = barkod;
            _velnonix.ReceteMamulBilesenDb.Guncelle(bilesen);
        }

        /// <summary>
        /// Üretim bileşeninin barkodunu günceller.
        /// Aynı barkod başka bir yerde kayıtlıysa hata fırlatır.
        /// </summary>
        public void UretimBilesenBarkodGuncelle(int bilesenId, string barkod, short firmaNo)
        {
            var bilesen = _velnonix.UretimMamulBilesenDb.IdIleBul(bilesenId);
            if (bilesen == null) throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {bilesenId}).");

            barkod = barkod?.Trim();
            // Follows the same rules as the recipe row version: the barcode is trimmed, the row's
            // master is excluded from the check, and the barcode is registered on the master when
            // needed.
            BarkodCakismaKontrol(barkod, firmaNo, bilesen.MamulBilesenId ?? 0);

            if (bilesen.MamulBilesenId.HasValue && !string.IsNullOrWhiteSpace(barkod))
            {
                var master = _velnonix.MamulBilesenDb.IdIleBul(bilesen.MamulBilesenId.Value);
                MasterBarkoduGerekiyorsaEkle(master, barkod, null, firmaNo);
            }

            bilesen.Barkod = barkod;
            _velnonix.UretimMamulBilesenDb.Guncelle(bilesen);
        }

        public void ReceteMamulBilesenPaketOlustur(
            int receteMamulId,
            IEnumerable<int> bilesenIdleri,
            string bilesenKodu,
            string bilesenAdi,
            short firmaNo)
        {
            // Builds a package from the selected rows of one recipe product. The product is
            // checked first, then the quantities of the selected rows are summed, and then the
            // package records are created under the Recete module with the recipe id as the main
            // reference.
            var mamul = _velnonix.ReceteMamulDb.IdIleBul(receteMamulId);
            if (mamul == null)
            {
                throw new VELNONIXException($"Reçete mamul kaydı bulunamadı (Id: {receteMamulId}).");
            }

            // This throws when nothing is selected or when a selected id does not belong to this
            // recipe product.
            var toplamMiktar = BilesenMiktarToplaminiHesapla(receteMamulId, true, bilesenIdleri);

            MamulBilesenPaketKaydiOlustur(
                TanimliPaketModul.Recete,
                mamul.ReceteId,
                receteMamulId,
                mamul.MamulERPId,
                mamul.MamulKodu,
                mamul.MamulAciklamasi,
                mamul.BirimId,
                mamul.Birim,
                bilesenKodu,
                bilesenAdi,
                toplamMiktar,
                bilesenIdleri,
                firmaNo);
        }

        public void UretimMamulBilesenPaketOlustur(
            int uretimMamulId,
            IEnumerable<int> bilesenIdleri,
            string bilesenKodu,
            string bilesenAdi,
            short firmaNo)
        {
            var mamul = _velnonix.UretimMamulDb.IdIleBul(uretimMamulId);
            if (mamul == null)
            {
                throw new VELNONIXException($"Üretim mamul kaydı bulunamadı (Id: {uretimMamulId}).");
            }

            // The production version sums rows of the production product and files the package
            // under the Uretim module with the production id as the main reference.
            var toplamMiktar = BilesenMiktarToplaminiHesapla(uretimMamulId, false, bilesenIdleri);

            MamulBilesenPaketKaydiOlustur(
                TanimliPaketModul.Uretim,
                mamul.UretimId,
                uretimMamulId,
                mamul.MamulERPId,
                mamul.MamulKodu,
                mamul.MamulAciklamasi,
                mamul.BirimId,
                mamul.Birim,
                bilesenKodu,
                bilesenAdi,
                toplamMiktar,
                bilesenIdleri,
                firmaNo);
        }

        public void ReceteBilesenleriniTiplerdenEkle(int receteMamulId, IEnumerable<MamulBilesenTipiViewModel> satirlar, int satirSayisi, double satirMiktari = 1, short firmaNo = 0, int kullaniciId = 0)
        {
            // Appends satirSayisi rows for each selected type. For example, two types with
            // satirSayisi 3 add six rows. All input is validated before any master is created or
            // looked up.
            if (_velnonix.ReceteMamulDb.IdIleBul(receteMamulId) == null)
            {
                throw new VELNONIXException($"Reçete mamul kaydı bulunamadı (Id: {receteMamulId}).");
            }

            // The input is materialised once here so the loop below sees the same rows that were
            // validated.
            var girdiler = satirlar?.ToList() ?? new List<MamulBilesenTipiViewModel>();
            BilesenEkleParametreleriniDogrula(girdiler, satirSayisi, satirMiktari);

            var mevcut = _velnonix.ReceteMamulBilesenDb.ReceteMamulIdIleListele(receteMamulId);
            // Numbering continues after the current maximum. SiraNo values that are null are
            // ignored, and an empty list starts both counters at 0. For example, a maximum IsSira
            // of 4 and a maximum SiraNo of 7 give six new rows IsSira 5 to 10 and SiraNo 8 to 13.
            var isSira = mevcut.Count > 0 ? mevcut.Max(x => x.IsSira) : 0;
            var mevcutSiraNo = mevcut.Where(x => x.SiraNo.HasValue).Select(x => x.SiraNo.Value).DefaultIfEmpty(0).Max();

            foreach (var satir in girdiler)
            {
                // The master is resolved once per type and shared by all rows of that type.
                var master = MasterBilesenBulVeyaOlustur(satir, firmaNo, kullaniciId);

                for (int i = 0; i < satirSayisi; i++)
                {
                    isSira++;
                    mevcutSiraNo++;

                    // Passing i == 0 means only the first row of each type can take the typed
                    // barcode.
                    var barkod = SatirBarkoduUret(master, satir.Barkod, firmaNo, i == 0);

                    // The rows are handed to Ekle without a SaveChanges call in this method.
                    _velnonix.ReceteMamulBilesenDb.Ekle(new ReceteMamulBilesen
                    {
                        ReceteMamulId = receteMamulId,
                        MamulBilesenId = master.Id,
                        BilesenTuru = satir.Tip,
                        EtiketTasarimTuru = satir.EtiketTasarimTuru ?? master.EtiketTasarimTuru.GetValueOrDefault(),
                        EtiketTasarimId = satir.EtiketTasarimId ?? master.EtiketTasarimId,
                        BilesenKodu = master.Kod,
                        BilesenAdi = master.Ad,
                        Barkod = barkod,
                        IsSira = isSira,
                        SiraNo = mevcutSiraNo,
                        Miktar = satirMiktari,
                        En = satir.En,
                        Boy = satir.Boy,
                        Birim = satir.Birim,
                        PozNo = satir.PozNo,
                        StokId = satir.StokId
                    });
                }
            }
        }

        /// <summary>
        /// A single id is wrapped in an array and goes through the bulk delete.
        /// </summary>
        public void ReceteBilesenSil(int bilesenId) => ReceteBilesenleriSil(new[] { bilesenId });

        public void ReceteBilesenleriSil(IEnumerable<int> bilesenIdleri)
        {
            // A null list deletes nothing. Duplicate ids are collapsed, so each row is looked up
            // only once.
            if (bilesenIdleri == null) return;

            foreach (var id in bilesenIdleri.Distinct())
            {
                var bilesen = _velnonix.ReceteMamulBilesenDb.IdIleBul(id);
                // An unknown id throws partway through. Rows earlier in the list have already been
                // passed to Sil by then.
                if (bilesen == null)
                {
                    throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {id}).");
                }

                _velnonix.ReceteMamulBilesenDb.Sil(bilesen);
            }
        }

        public void ReceteBilesenleriniReceteIdIleSil(int receteId)
        {
            // Removes all component rows under the given recipe id in one repository call.
            _velnonix.ReceteMamulBilesenDb.ReceteIdIleSil(receteId);
        }

        public void UretimBilesenleriniTiplerdenEkle(int uretimMamulId, IEnumerable<MamulBilesenTipiViewModel> satirlar, int satirSayisi, double satirMiktari = 1, short firmaNo = 0, int kullaniciId = 0)
        {
            // Production version of the bulk add. Validation, numbering, master resolution,
            // barcode handling and field precedence all follow the recipe version.
            if (_velnonix.UretimMamulDb.IdIleBul(uretimMamulId) == null)
            {
                throw new VELNONIXException($"Üretim mamul kaydı bulunamadı (Id: {uretimMamulId}).");
            }

            var girdiler = satirlar?.ToList() ?? new List<MamulBilesenTipiViewModel>();
            BilesenEkleParametreleriniDogrula(girdiler, satirSayisi, satirMiktari);

            var mevcut = _velnonix.UretimMamulBilesenDb.UretimMamulIdIleListele(uretimMamulId);
            var isSira = mevcut.Count > 0 ? mevcut.Max(x => x.IsSira) : 0;
            var mevcutSiraNo = mevcut.Where(x => x.SiraNo.HasValue).Select(x => x.SiraNo.Value).DefaultIfEmpty(0).Max();

            foreach (var satir in girdiler)
            {
                var master = MasterBilesenBulVeyaOlustur(satir, firmaNo, kullaniciId);

                for (int i = 0; i < satirSayisi; i++)
                {
                    isSira++;
                    mevcutSiraNo++;

                    var barkod = SatirBarkoduUret(master, satir.Barkod, firmaNo, i == 0);

                    _velnonix.UretimMamulBilesenDb.Ekle(new UretimMamulBilesen
                    {
                        UretimMamulId = uretimMamulId,
                        MamulBilesenId = master.Id,
                        BilesenTuru = satir.Tip,
                        EtiketTasarimTuru = satir.EtiketTasarimTuru ?? master.EtiketTasarimTuru.GetValueOrDefault(),
                        EtiketTasarimId = satir.EtiketTasarimId ?? master.EtiketTasarimId,
                        BilesenKodu = master.Kod,
                        BilesenAdi = master.Ad,
                        Barkod = barkod,
                        IsSira = isSira,
                        SiraNo = mevcutSiraNo,
                        Miktar = satirMiktari,
                        En = satir.En,
                        Boy = satir.Boy,
                        Birim = satir.Birim,
                        PozNo = satir.PozNo,
                        StokId = satir.StokId
                    });
                }
            }
        }

        private static void BilesenEkleParametreleriniDogrula(IEnumerable<MamulBilesenTipiViewModel> satirlar, int satirSayisi, double satirMiktari)
        {
            // Checks run in this order: at least one type, a row count of 1 or more, and a
            // quantity above 0. Then every type must have a non-blank code and name. The first
            // failure throws, naming the type by TipAdi.
            var girdiler = satirlar?.ToList() ?? new List<MamulBilesenTipiViewModel>();

            if (girdiler.Count == 0)
            {
                throw new VELNONIXException("En az bir bileşen tipi seçilmelidir.");
            }
            if (satirSayisi < 1)
            {
                throw new VELNONIXException("Satır sayısı 1 veya daha büyük olmalıdır.");
            }
            if (satirMiktari <= 0)
            {
                throw new VELNONIXException("Miktar 0'dan büyük olmalıdır.");
            }

            foreach (var satir in girdiler)
            {
                if (string.IsNullOrWhiteSpace(satir.BilesenKodu))
                {
                    throw new VELNONIXException($"'{satir.TipAdi}' tipi için bileşen kodu zorunludur.");
                }

                if (string.IsNullOrWhiteSpace(satir.BilesenAdi))
                {
                    throw new VELNONIXException($"'{satir.TipAdi}' tipi için bileşen adı zorunludur.");
                }
            }
        }

        /// <summary>
        /// A single id is wrapped in an array and goes through the bulk delete.
        /// </summary>
        public void UretimBilesenSil(int bilesenId) => UretimBilesenleriSil(new[] { bilesenId });

        public void UretimBilesenleriSil(IEnumerable<int> bilesenIdleri)
        {
            if (bilesenIdleri == null) return;

            // Duplicate ids are collapsed. An unknown id throws after earlier rows have already
            // been passed to Sil.
            foreach (var id in bilesenIdleri.Distinct())
            {
                var bilesen = _velnonix.UretimMamulBilesenDb.IdIleBul(id);
                if (bilesen == null)
                {
                    throw new VELNONIXException($"Bileşen kaydı bulunamadı (Id: {id}).");
                }

                _velnonix.UretimMamulBilesenDb.Sil(bilesen);
            }
        }

        public void UretimBilesenleriniUretimIdIleSil(int uretimId)
        {
            // Removes all component rows under the given production id in one repository call.
            _velnonix.UretimMamulBilesenDb.UretimIdIleSil(uretimId);
        }

        public void UretimBilesenleriniUretimMamulIdIleSil(int uretimMamulId)
        {
            // Removes all component rows of one production product.
            _velnonix.UretimMamulBilesenDb.UretimMamulIdIleSil(uretimMamulId);
        }

        public List<UretimMamulBilesen> UretimBilesenleriniListele(int uretimMamulId)
        {
            return _velnonix.UretimMamulBilesenDb.UretimMamulIdIleListele(uretimMamulId);
        }

        public List<UretimMamulBilesen> UretimBilesenleriniBul(UretimMamulBilesenFiltre filtre)
        {
            return _velnonix.UretimMamulBilesenDb.Bul(filtre);
        }

        public void UretimBilesenleriniKaydet(int uretimMamulId, List<UretimMamulBilesen> bilesenler)
        {
            // A null list is replaced by an empty list before the bulk add, update and delete
            // call.
            _velnonix.UretimMamulBilesenDb.TopluEkleGuncelleSil(uretimMamulId, bilesenler ?? new List<UretimMamulBilesen>());
        }

        /// <summary>
        /// Reçetedeki bileşenleri, üretimde oluşan mevcut mamul kayıtlarına aktarır.
        /// Her reçete mamülü için eşleşen üretim mamülüne bileşen kopyalanır.
        /// Eşleşme: MamulERPId + IslemSira kombinasyonu.
        /// </summary>
        public void ReceteBilesenleriniUretimeAktar(int receteId, int uretimId)
        {
            var receteMamuller = _velnonix.ReceteMamulDb.ReceteIdIleBul(receteId);
            var uretimMamuller = _velnonix.UretimMamulDb.UretimIdIleBul(uretimId);

            foreach (var receteMamul in receteMamuller)
            {
                // The first production product with the same ERP material id and operation order
                // receives the copy. Recipe products without a match are skipped.
                var uretimMamul = uretimMamuller.FirstOrDefault(x =>
                    x.MamulERPId == receteMamul.MamulERPId &&
                    x.IslemSira == receteMamul.IslemSira);

                if (uretimMamul == null) continue;

                ReceteBilesenKayitlariniUretimMamuleKopyala(receteMamul.Id, uretimMamul.Id);
            }

            // The copied rows are saved here, before the package step lists production rows by
            // product id and rewrites their PaketId.
            _velnonix.SaveChanges();

            // The copied rows still carry recipe package ids from ReceteBilesenindenOlustur. This
            // step points them at the matching production packages.
            UretimBilesenPaketIdleriniRecetedenGuncelle(
                receteId,
                uretimId,
                receteMamuller,
                uretimMamuller);
        }

        private void UretimBilesenPaketIdleriniRecetedenGuncelle(
            int receteId,
            int uretimId,
            List<ReceteMamul> receteMamuller,
            List<UretimMamul> uretimMamuller)
        {
            // The remap stops early when no products match, when the recipe has no component
            // packages, or when production has none.
            var receteMamulUretimMap = ReceteUretimMamulIdHaritasiOlustur(receteMamuller, uretimMamuller);
            if (receteMamulUretimMap.Count == 0) return;

            // Only packages whose packaging type is MamulBilesen take part; other package types
            // are ignored.
            var receteBilesenPaketleri = _velnonix.TanimliPaketV2Db
                .Bul(TanimliPaketModul.Recete, receteId)
                .Where(x => x.PaketlemeTuru == TanimliPaketV2PaketlemeTuru.MamulBilesen)
                .ToList();
            if (receteBilesenPaketleri.Count == 0) return;

            var uretimBilesenPaketleri = _velnonix.TanimliPaketV2Db
                .Bul(TanimliPaketModul.Uretim, uretimId)
                .Where(x => x.PaketlemeTuru == TanimliPaketV2PaketlemeTuru.MamulBilesen)
                .ToList();
            if (uretimBilesenPaketleri.Count == 0) return;

            var paketIdEslestirme = new Dictionary<int, int>();
            foreach (var recetePaket in receteBilesenPaketleri)
            {
                if (!receteMamulUretimMap.TryGetValue(recetePaket.ModulMamulKayitId, out var uretimMamulId))
                    continue;

                // A recipe package is paired with the first production package on the mapped
                // production product whose component code and name match ignoring case and
                // surrounding spaces. For example, recipe package 12 on recipe product 3 with code
                // "KAPAK", where product 3 maps to production product 9, pairs with production
                // package 40 on product 9 with code " kapak ", giving 12→40.
                var uretimPaket = uretimBilesenPaketleri.FirstOrDefault(x =>
                    x.ModulMamulKayitId == uretimMamulId &&
                    BilesenPaketAlaniEslestir(x.BilesenKodu, recetePaket.BilesenKodu) &&
                    BilesenPaketAlaniEslestir(x.BilesenAdi, recetePaket.BilesenAdi));

                if (uretimPaket != null)
                {
                    paketIdEslestirme[recetePaket.Id] = uretimPaket.Id;
                }
            }

            if (paketIdEslestirme.Count == 0) return;

            var etkilenenUretimMamulIdleri = receteMamulUretimMap.Values.Distinct();
            foreach (var uretimMamulId in etkilenenUretimMamulIdleri)
            {
                var uretimBilesenleri = _velnonix.UretimMamulBilesenDb.UretimMamulIdIleListele(uretimMamulId);
                foreach (var uretimBilesen in uretimBilesenleri)
                {
                    // Rows without a package id, or whose package had no production pair, keep
                    // their current PaketId. Changed rows go to Guncelle without a SaveChanges
                    // call in this method.
                    if (!uretimBilesen.PaketId.HasValue) continue;
                    if (!paketIdEslestirme.TryGetValue(uretimBilesen.PaketId.Value, out var uretimPaketId)) continue;

                    uretimBilesen.PaketId = uretimPaketId;
                    _velnonix.UretimMamulBilesenDb.Guncelle(uretimBilesen);
                }
            }
        }

        private static Dictionary<int, int> ReceteUretimMamulIdHaritasiOlustur(
            List<ReceteMamul> receteMamuller,
            List<UretimMamul> uretimMamuller)
        {
            // The map is keyed by recipe product id. Each recipe product takes its first match on
            // ERP material id and operation order, and several recipe products may map to the same
            // production product.
            var harita = new Dictionary<int, int>();
            foreach (var receteMamul in receteMamuller)
            {
                var uretimMamul = uretimMamuller.FirstOrDefault(x =>
                    x.MamulERPId == receteMamul.MamulERPId &&
                    x.IslemSira == receteMamul.IslemSira);
                if (uretimMamul == null) continue;

                harita[receteMamul.Id] = uretimMamul.Id;
            }

            return harita;
        }

        private static bool BilesenPaketAlaniEslestir(string sol, string sag)
        {
            // Null and blank values both compare as empty, so null and "  " match, while "A" and "
            // a " also match.
            return string.Equals(
                sol?.Trim() ?? string.Empty,
                sag?.Trim() ?? string.Empty,
                StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Bir reçete mamüle ait bileşen kayıtlarını üretim mamüle kopyalar.
        /// </summary>
        private void ReceteBilesenKayitlariniUretimMamuleKopyala(int receteMamulId, int uretimMamulId)
        {
            // Every component row of the recipe product is copied, whatever its package. The new
            // rows go to Ekle and are saved by the caller.
            var receteBilesenleri = _velnonix.ReceteMamulBilesenDb.ReceteMamulIdIleListele(receteMamulId);
            foreach (var receteBilesen in receteBilesenleri)
            {
                var uretimBilesen = ReceteBilesenindenOlustur(receteBilesen, uretimMamulId);
                _velnonix.UretimMamulBilesenDb.Ekle(uretimBilesen);
            }
        }

        /// <summary>
        /// Reçete bileşen kaydından üretim bileşen kaydı oluşturur.
        /// </summary>
        private UretimMamulBilesen ReceteBilesenindenOlustur(ReceteMamulBilesen kaynak, int uretimMamulId)
        {
            // Id is not copied, so each copy is a new row, and ReceteMamulBilesenId links it back
            // to its source. UstBilesenId is cleared, and PaketId keeps the recipe package id
            // until the remap replaces it.
            return new UretimMamulBilesen
            {
                UretimMamulId = uretimMamulId,
                ReceteMamulBilesenId = kaynak.Id,
                MamulBilesenId = kaynak.MamulBilesenId,
                IsSira = kaynak.IsSira,
                UstBilesenId = null,
                StokId = kaynak.StokId,
                BilesenKodu = kaynak.BilesenKodu,
                BilesenAdi = kaynak.BilesenAdi,
                Barkod = kaynak.Barkod,
                BilesenTuru = kaynak.BilesenTuru,
                EtiketTasarimTuru = kaynak.EtiketTasarimTuru,
                EtiketTasarimId = kaynak.EtiketTasarimId,
                PozNo = kaynak.PozNo,
                SiraNo = kaynak.SiraNo,
                En = kaynak.En,
                Boy = kaynak.Boy,
                Derinlik = kaynak.Derinlik,
                Kalinlik = kaynak.Kalinlik,
                Yon = kaynak.Yon,
                Sekil = kaynak.Sekil,
                Ozellik = kaynak.Ozellik,
                Miktar = kaynak.Miktar,
                Birim = kaynak.Birim,
                PaketId = kaynak.PaketId
            };
        }

        private double BilesenMiktarToplaminiHesapla(
            int mamulId,
            bool recete,
            IEnumerable<int> bilesenIdleri)
        {
            // Duplicate ids are collapsed before counting. For example, ids 5, 5, 8 give the set
            // {5, 8}; if only row 5 belongs to the product, one row is found against a set of two
            // and the call throws.
            var idSet = new HashSet<int>(bilesenIdleri ?? Enumerable.Empty<int>());
            if (idSet.Count == 0)
            {
                throw new VELNONIXException("Paket oluşturmak için en az bir bileşen satırı seçilmelidir.");
            }

            if (recete)
            {
                var bilesenler = _velnonix.ReceteMamulBilesenDb.ReceteMamulIdIleListele(mamulId)
                    .Where(x => idSet.Contains(x.Id))
                    .ToList();

                if (bilesenler.Count != idSet.Count)
                {
                    throw new VELNONIXException("Seçilen bileşen satırları bu mamule ait değil.");
                }

                // The result is the plain sum of Miktar over the selected rows; zero or negative
                // totals are rejected later by MamulBilesenPaketKaydiOlustur.
                return bilesenler.Sum(x => x.Miktar);
            }

            var uretimBilesenleri = _velnonix.UretimMamulBilesenDb.UretimMamulIdIleListele(mamulId)
                .Where(x => idSet.Contains(x.Id))
                .ToList();

            if (uretimBilesenleri.Count != idSet.Count)
            {
                throw new VELNONIXException("Seçilen bileşen satırları bu mamule ait değil.");
            }

            return uretimBilesenleri.Sum(x => x.Miktar);
        }

        private void MamulBilesenPaketKaydiOlustur(
            TanimliPaketModul modul,
            int anaRef,
            int modulKayitId,
            int malzemeId,
            string malzemeKodu,
            string malzemeAciklama,
            int birimId,
            string birim,
            string bilesenKodu,
            string bilesenAdi,
            double bilesenToplamMiktari,
            IEnumerable<int> bilesenIdleri,
            short firmaNo)
        {
            // Creates the Paket when needed, then the package header, then the package definition
            // row, and finally writes the definition id back to the selected rows. Each record is
            // saved before the next one needs its Id.
            if (string.IsNullOrWhiteSpace(bilesenKodu))
            {
                throw new VELNONIXException("Bileşen kodu seçilmelidir.");
            }

            if (bilesenToplamMiktari <= 0)
            {
                throw new VELNONIXException("Seçili bileşenlerin miktar toplamı 0'dan büyük olmalıdır.");
            }

            var bilesenKodTemiz = bilesenKodu.Trim();
            // A blank name falls back to the trimmed code.
            var bilesenAdiTemiz = string.IsNullOrWhiteSpace(bilesenAdi) ? bilesenKodTemiz : bilesenAdi.Trim();
            // The package is found or created by this description, for example "M100-KAPAK". A
            // null material code gives "-KAPAK".
            var paketAciklama = $"{malzemeKodu}-{bilesenKodTemiz}";
            var paket = MamulBilesenPaketiBulVeyaOlustur(
                paketAciklama,
                birim,
                firmaNo);

            // Quantity holds the summed row total. The package count to edit and the total are
            // fixed at 1, and the part quantity at 0.
            var baslik = new TanimliPaketV2Baslik
            {
                Modul = modul,
                ModulId = anaRef,
                Tur = TanimliPaketV2ReferansTuru.Mamul,
                ModulKayitId = modulKayitId,
                MalzemeId = malzemeId,
                MalzemeKodu = malzemeKodu ?? string.Empty,
                MalzemeAciklama = malzemeAciklama ?? string.Empty,
                Miktar = bilesenToplamMiktari,
                BirimId = birimId,
                Birim = birim ?? string.Empty,
                DuzenlenecekPaketMiktari = 1,
                PaketlemeTuru = TanimliPaketV2PaketlemeTuru.MamulBilesen,
                ParcaMiktari = 0,
                ToplamMiktar = 1,
                VarsayilanIcerikTuru = _velnonix.SistemAyarlari.PaketlemeIcerikTur,
                BilesenKodu = bilesenKodTemiz,
                BilesenAdi = bilesenAdiTemiz
            };

            _velnonix.TanimliPaketV2BaslikDb.Ekle(baslik);
            // Saving gives the header its Id, which the definition row stores as
            // TanimliPaketBaslikId.
            _velnonix.SaveChanges();

            var kayit = baslik.YeniTanimliPaketOlustur();
            kayit.PaketId = paket.Id;
            kayit.PaketAdi = paket.Aciklama;
            kayit.PaketBarkod = paket.Barkod;
            kayit.PaketBirim = paket.Birim;
            // A setting of -1 means the package material quantity is taken from the summed total.
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 gives 2 and
            // 3.5 gives 4. Any other value is used as is.
            kayit.PaketMalzemeMiktari = _velnonix.SistemAyarlari.PaketlemePaketMalzemeMiktari == -1
                ? Convert.ToInt32(bilesenToplamMiktari)
                : _velnonix.SistemAyarlari.PaketlemePaketMalzemeMiktari;
            kayit.ParcaMiktari = 0;
            kayit.TanimliPaketBaslikId = baslik.Id;

            _velnonix.TanimliPaketV2Db.Ekle(kayit);
            // Saving gives the definition row the Id that is written to the selected component
            // rows.
            _velnonix.SaveChanges();

            // Selected rows are pointed at the new package row; ids not found are skipped. These
            // Guncelle calls are saved by the caller's SaveChanges.
            BilesenlereTanimliPaketIdYaz(modul, bilesenIdleri, kayit.Id);
        }

        private void BilesenlereTanimliPaketIdYaz(TanimliPaketModul modul, IEnumerable<int> bilesenIdleri, int tanimliPaketId)
        {
            // Recete rows are read from the recipe component repository; any other module value
            // uses the production component repository. Duplicate ids are written once.
            foreach (var id in bilesenIdleri.Distinct())
            {
                if (modul == TanimliPaketModul.Recete)
                {
                    var bilesen = _velnonix.ReceteMamulBilesenDb.IdIleBul(id);
                    if (bilesen == null) continue;
                    bilesen.PaketId = tanimliPaketId;
                    _velnonix.ReceteMamulBilesenDb.Guncelle(bilesen);
                    continue;
                }

                var uretimBilesen = _velnonix.UretimMamulBilesenDb.IdIleBul(id);
                if (uretimBilesen == null) continue;
                uretimBilesen.PaketId = tanimliPaketId;
                _velnonix.UretimMamulBilesenDb.Guncelle(uretimBilesen);
            }
        }

        private Paket MamulBilesenPaketiBulVeyaOlustur(string paketAciklama, string birim, short firmaNo)
        {
            // The first package the repository returns for this description filter is reused, so
            // repeated packaging of the same material and component code shares one Paket.
            var paket = _velnonix.PaketDb.Bul(new PaketFiltre { Aciklama = paketAciklama }).FirstOrDefault();
            if (paket != null) return paket;

            var paketlemeService = _velnonix.ServiceContext.PaketlemeService;
            // A new package gets a barcode from the packaging service, is marked active, and is
            // saved at once so that its Id can be stored on the definition row.
            paket = new Paket
            {
                Aciklama = paketAciklama,
                Barkod = paketlemeService.YeniBarkodOlustur(string.Empty, firmaNo),
                Birim = birim ?? string.Empty,
                Aktif = true
            };

            _velnonix.PaketDb.Ekle(paket);
            _velnonix.SaveChanges();
            return paket;
        }
    }
}
