/*
 * Reads and writes UrtRoy rows, the per-operation work orders of a production, which are scoped by
 * firm number through their parent Uretim. The plain lookups return untracked results. The two
 * station-facing queries load a tracked graph with Include, materialize it, and then call
 * UntrackAllEntities. The two totals methods reuse the station query and count its rows per
 * status, grouped by station or by operation. Guncelle, Ekle and Sil only set the entry state on
 * the shared DbContext, so the change is written when that context saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class UrtRoyDb : Repository<UrtRoy>
    {
        /// <summary>
        /// Hands the context and logger factory to the base Repository, which exposes DbContext to
        /// the methods below.
        /// </summary>
        public UrtRoyDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        /// <summary>
        /// Uretim.FirmaNo is compared as a string, so firmaNo 5 becomes "5" before the filter. The
        /// caller's filter is applied on top of the firm condition.
        /// </summary>
        public List<UrtRoy> Bul(int firmaNo, IsEmriFiltre filtre)
        {
            var firmaNoStr = firmaNo.ToString();
            var query = DbContext.UrtRoy.Where(x => x.Uretim.FirmaNo == firmaNoStr);
            query = filtre.Uygula(query);
            // Ordering by UretimId and then OperasyonSirasi keeps each production's operations
            // together and in route order.
            return query.OrderBy(x => x.UretimId).ThenBy(x => x.OperasyonSirasi).ToList();
        }

        public UrtRoy IdIleBul(int id)
        {
            // Returns null when no row has this id.
            return DbContext.UrtRoy.FirstOrDefault(x => x.Id == id);
        }

        public List<UrtRoy> UretimIdIleBul(int uretimId)
        {
            // Returns every operation of one production in route order.
            // IsEmrineAitRezerveIsEmirleriTamamlanmisMi uses this list to find sibling revision
            // orders.
            return DbContext.UrtRoy.Where(x => x.UretimId == uretimId).OrderBy(x => x.OperasyonSirasi).ToList();
        }

        public List<UrtRoy> IstasyonIsEmirleriniBul(int firmaNo, IsEmriFiltre filtre)
        {
            // The change tracker check runs before the tracked load, and UntrackAllEntities runs
            // after the load, so the tracked graph stays inside this call.
            DbContext.ThrowIfChangeTrackerNotEmpty();

            var firmaNoStr = firmaNo.ToString();
            // A row is shown on the station when its IstasyondaGoruntulenmeTuru is 1, or when it
            // is 2 and the display date has not passed yet. On top of that, one of three things
            // must hold: the route is OperasyonBazli, or the row is the first operation, or the
            // operation one step earlier in the same production is Tamamlandi or has
            // SurecDevamOnay 1. For example, on a sequenced route, operation 3 appears only once
            // operation 2 is completed or approved to continue.
            var query = DbContext.UrtRoy
                .AsTracking()
                .Include(x => x.Uretim.UstUretim).Include(x => x.Uretim.Mamuller).Include(x => x.Uretim.IsEmirleri).Include(x => x.Uretim.Statu)
                .Include(x => x.Rota)
                .Include(x => x.Tarif)
                .Where(x => x.Uretim.FirmaNo == firmaNoStr)
                .Where(x => x.IstasyondaGoruntulenmeTuru == 1 || (x.IstasyondaGoruntulenmeTuru == 2 && x.IstasyondaGoruntulenmeTarihi >= DateTime.Now))
                .Where(x => x.Rota.SurecTuru == SurecTuru.OperasyonBazli || x.OperasyonSirasi == 1 || (x.Uretim.IsEmirleri.First(y => y.OperasyonSirasi == x.OperasyonSirasi - 1).Durum == OperasyonDurumu.Tamamlandi || x.Uretim.IsEmirleri.First(y => y.OperasyonSirasi == x.OperasyonSirasi - 1).SurecDevamOnay == 1));
            // The caller's filter narrows the visibility rules above; it can't widen them.
            query = filtre.Uygula(query);

            // Rows come back ordered by the production's start date, then by operation sequence
            // within it.
            var result = query.OrderBy(x => x.Uretim.BaslangicTarihi).ThenBy(x => x.OperasyonSirasi).ToList();
            DbContext.UntrackAllEntities();
            return result;
        }

        public List<IsEmriUretimToplamBilgisi> IstasyonIsEmirleriToplamlariniBul(int firmaNo, IsEmriFiltre filtre)
        {
            // Any change to the visibility rules in IstasyonIsEmirleriniBul also changes these
            // counts.
            var urtroys = IstasyonIsEmirleriniBul(firmaNo, filtre);
            var liste = new List<IsEmriUretimToplamBilgisi>();
            // Each group is one station. Its description comes from the group's first row. Each
            // count covers only one of the five listed statuses, so a row with any other Durum is
            // counted nowhere. An empty result gives an empty list.
            foreach (var grup in urtroys.GroupBy(x => x.IstasyonId))
            {
                var istasyonBilgisi = new IsEmriUretimToplamBilgisi();
                istasyonBilgisi.Id = grup.Key;
                istasyonBilgisi.Aciklama = grup.First().IstasyonAdi;
                istasyonBilgisi.Beklemede = grup.Where(x => x.Durum == OperasyonDurumu.Beklemede).Count();
                istasyonBilgisi.Basladi = grup.Where(x => x.Durum == OperasyonDurumu.Basladi).Count();
                istasyonBilgisi.Tamamlandi = grup.Where(x => x.Durum == OperasyonDurumu.Tamamlandi).Count();
                istasyonBilgisi.Durduruldu = grup.Where(x => x.Durum == OperasyonDurumu.Durduruldu).Count();
                istasyonBilgisi.Park = grup.Where(x => x.Durum == OperasyonDurumu.Park).Count();
                liste.Add(istasyonBilgisi);
            }
            return liste;
        }

        public List<IsEmriUretimToplamBilgisi> OperasyonIsEmirleriToplamlariniBul(int firmaNo, IsEmriFiltre filtre)
        {
            var urtroys = IstasyonIsEmirleriniBul(firmaNo, filtre);
            var liste = new List<IsEmriUretimToplamBilgisi>();
            // This works the same way as the station totals, but groups by OperasyonId and takes
            // OperasyonAdi from the group's first row.
            foreach (var grup in urtroys.GroupBy(x => x.OperasyonId))
            {
                var operasyonBilgisi = new IsEmriUretimToplamBilgisi();
                operasyonBilgisi.Id = grup.Key;
                operasyonBilgisi.Aciklama = grup.First().OperasyonAdi;
                operasyonBilgisi.Beklemede = grup.Where(x => x.Durum == OperasyonDurumu.Beklemede).Count();
                operasyonBilgisi.Basladi = grup.Where(x => x.Durum == OperasyonDurumu.Basladi).Count();
                operasyonBilgisi.Tamamlandi = grup.Where(x => x.Durum == OperasyonDurumu.Tamamlandi).Count();
                operasyonBilgisi.Durduruldu = grup.Where(x => x.Durum == OperasyonDurumu.Durduruldu).Count();
                operasyonBilgisi.Park = grup.Where(x => x.Durum == OperasyonDurumu.Park).Count();
                liste.Add(operasyonBilgisi);
            }
            return liste;
        }

        public List<SureciBekleyenIsEmri> SureciBekleyenIsEmirleriniBul(int firmaNo, IsEmriFiltre filtre)
        {
            DbContext.ThrowIfChangeTrackerNotEmpty();

            var firmaNoStr = firmaNo.ToString();
            // Only UrunBazliSirali routes and operations after the first are considered, with the
            // same display-date rule as the station query. A row is kept only when every earlier
            // operation of its production is neither Tamamlandi nor approved to continue.
            var query = DbContext.UrtRoy
                .AsTracking()
                .Include(x => x.Uretim.Mamuller).Include(x => x.Uretim.IsEmirleri).Include(x => x.Uretim.Statu)
                .Include(x => x.Rota)
                .Where(x => x.Uretim.FirmaNo == firmaNoStr)
                .Where(x => x.Rota.SurecTuru == SurecTuru.UrunBazliSirali && x.OperasyonSirasi > 1)
                .Where(x => x.IstasyondaGoruntulenmeTuru == 1 || (x.IstasyondaGoruntulenmeTuru == 2 && x.IstasyondaGoruntulenmeTarihi >= DateTime.Now))
                .Where(x => x.Uretim.IsEmirleri.Where(y => y.OperasyonSirasi < x.OperasyonSirasi).All(y => y.Durum != OperasyonDurumu.Tamamlandi && y.SurecDevamOnay == 0));
            // Unlike the other queries, the filter is optional here, and a null filter returns
            // every matching row.
            if (filtre != null)
            {
                query = filtre.Uygula(query);
            }

            var result = query.OrderBy(x => x.Uretim.BaslangicTarihi).ThenBy(x => x.OperasyonSirasi).ToList();
            DbContext.UntrackAllEntities();

            var sureciBekleyenIsEmirleri = new List<SureciBekleyenIsEmri>();
            foreach (var urtroy in result)
            {
                // The operation currently in process is the first one in sequence order that is
                // not completed and not approved to continue. First throws if no such operation
                // exists.
                var islemdenCikanYapilanIsEmri = urtroy.Uretim.IsEmirleri.OrderBy(x => x.OperasyonSirasi).First(x => x.Durum != OperasyonDurumu.Tamamlandi && x.SurecDevamOnay == 0);
                var sonOperasyon = urtroy.Uretim.IsEmirleri.OrderBy(x => x.OperasyonSirasi).Last();
                // Only the production's first Mamul is reported. With no Mamul, the product fields
                // take their default values.
                var mamul = urtroy.Uretim.Mamuller.FirstOrDefault();
                sureciBekleyenIsEmirleri.Add(new SureciBekleyenIsEmri()
                {
                    SurecBilgileri = $"{islemdenCikanYapilanIsEmri.OperasyonSirasi} / {urtroy.OperasyonSirasi} / {sonOperasyon.OperasyonSirasi}",
                    IslemdekiOperasyonDurumu = islemdenCikanYapilanIsEmri.Durum,
                    IslemdekiOperasyonId = islemdenCikanYapilanIsEmri.OperasyonId,
                    IslemdekiOperasyonNo = islemdenCikanYapilanIsEmri.OperasyonNo,
                    IslemdekiOperasyonAdi = islemdenCikanYapilanIsEmri.OperasyonAdi,
                    IslemdekiOperasyonSirasi = islemdenCikanYapilanIsEmri.OperasyonSirasi,
                    IslemdekiIstasyonId = islemdenCikanYapilanIsEmri.IstasyonId,
                    IslemdekiIstasyonNo = islemdenCikanYapilanIsEmri.IstasyonNo,
                    IslemdekiIstasyonAdi = islemdenCikanYapilanIsEmri.IstasyonAdi,
                    IsEmriId = urtroy.Id,
                    OperasyonId = urtroy.OperasyonId,
                    OperasyonNo = urtroy.OperasyonNo,
                    OperasyonAdi = urtroy.OperasyonAdi,
                    OperasyonSirasi = urtroy.OperasyonSirasi,
                    IstasyonId = urtroy.IstasyonId,
                    IstasyonNo = urtroy.IstasyonNo,
                    IstasyonAdi = urtroy.IstasyonAdi,
                    UretimId = urtroy.UretimId,
                    UretimStatuId = urtroy.Uretim.StatuId,
                    UretimNo = urtroy.Uretim.UretimNo,
                    UretimAciklamasi = urtroy.Uretim.UretimAciklamasi,
                    UretimEkAciklamasi = urtroy.Uretim.EkAciklama,
                    BelgeNo = urtroy.Uretim.BelgeNo,
                    SiparisNo = urtroy.Uretim.SiparisNo,
                    DokumanIzlemeNo = urtroy.Uretim.DokumanIzlemeNo,
                    ProjeKodu = urtroy.Uretim.ProjeKodu,
                    BaslangicTarihi = urtroy.BaslangicTarihi,
                    BitisTarihi = urtroy.BitisTarihi,
                    MamulERPId = mamul != null ? mamul.MamulERPId : default,
                    MamulKodu = mamul != null ? mamul.MamulKodu : default,
                    MamulAciklamasi = mamul != null ? mamul.MamulAciklamasi : default,
                    Birim = mamul != null ? mamul.Birim : default,
                    Miktar = mamul != null ? mamul.Miktar : default,
                    Ambar = mamul != null ? mamul.Ambar : default,
                    IslemTuru = urtroy.Islem
                });
            }
            return sureciBekleyenIsEmirleri;
        }

        public void Guncelle(UrtRoy urtroy)
        {
            // Marks the whole entity as modified, so all of its columns are written on the next
            // save.
            DbContext.Entry(urtroy).State = EntityState.Modified;
        }

        public void Ekle(UrtRoy urtroy)
        {
            // Only marks the entity for insertion; nothing is written until the context saves.
            DbContext.Entry(urtroy).State = EntityState.Added;
        }

        public void Sil(UrtRoy rota)
        {
            // Marks the entity for deletion on the next save of the shared context.
            DbContext.Entry(rota).State = EntityState.Deleted;
        }

        public bool IsEmrineAitRezerveIsEmirleriTamamlanmisMi(int uretimId, int isEmriId)
        {
            // Only YeniUretim orders can have revision orders waiting on them, so every other kind
            // returns true right away. A missing isEmriId makes IdIleBul return null, and the
            // property access then throws.
            if (IdIleBul(isEmriId).Islem != UretimIslemTuru.YeniUretim)
            {
                return true;
            }
            var tumOperasyonlar = UretimIdIleBul(uretimId).Where(x => x.Id != isEmriId).ToList();
            // Revision orders are the other operations of the same production whose Islem is
            // RevizeTadilat or RevizeTekrarUretim and whose RevizeReferansi points to this order.
            var rezerveIsEmirleri = tumOperasyonlar.Where(x => (x.Islem == UretimIslemTuru.RevizeTadilat || x.Islem == UretimIslemTuru.RevizeTekrarUretim) && x.RevizeReferansi == isEmriId).ToList();
            if (rezerveIsEmirleri == null || rezerveIsEmirleri.Count == 0)
            {
                return true;
            }
            // The result is true only when every such revision order is Tamamlandi.
            return rezerveIsEmirleri.All(x => x.Durum == OperasyonDurumu.Tamamlandi);
        }

        public List<UrtRoy> RotaIdIleBul(int rotaId)
        {
            // Returns the work orders built from one route, in insertion order by Id.
            return DbContext.UrtRoy.Where(x => x.RotaId == rotaId).OrderBy(x => x.Id).ToList();
        }
    }
}
