/*
 * Reads work orders (IsEmri) through the shared DbContext: single lookups by id, route, shift code
 * and production, plus lists prepared for stations. IstasyonIsEmirleriniBul builds the eagerly
 * loaded list of orders a station may see, and MakineIsEmirleriToplamlariniBul reuses that list to
 * count statuses per machine. SureciBekleyenIsEmirleriniBul lists orders in a sequenced route that
 * still wait on an earlier operation of the same production. Both tracking queries call
 * ThrowIfChangeTrackerNotEmpty on entry and UntrackAllEntities before returning, so the order of
 * those calls around other DbContext work matters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriDb : Repository<IsEmri>
    {
        public IsEmriDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        /// <summary>
        /// Applies the caller's filter to the firm's orders before sorting, so the result is
        /// grouped by production and ordered by operation sequence within it.
        /// </summary>
        public List<IsEmri> Bul(int firmaNo, IsEmriFiltre filtre)
        {
            // Uretim.FirmaNo is stored as text, so the number is converted once, for example 12
            // becomes "12", and captured by the query.
            string firmaNoStr = Convert.ToString(firmaNo);

            return filtre.Uygula(DbContext.IsEmirleri
                                .Where(x => x.Uretim.FirmaNo == firmaNoStr))
                                .OrderBy(x => x.UretimId)
                                .ThenBy(x => x.OperasyonSirasi)
                                .ToList();
        }

        public IsEmri IdIleBul(int id)
        {
            // Returns null when no row has this id.
            return DbContext.IsEmirleri.FirstOrDefault(x => x.Id == id);
        }

        public List<IsEmri> RotaIdIleBul(int rotaId)
        {
            return DbContext.IsEmirleri.Where(x => x.RotaId == rotaId).OrderBy(x => x.Id).ToList();
        }

        public List<IsEmri> VardiyaKoduIleBul(string vardiyaKodu)
        {
            // Null, empty or whitespace codes return an empty list without querying.
            if (String.IsNullOrWhiteSpace(vardiyaKodu))
            {
                return new List<IsEmri>();
            }

            // The database stage narrows rows by substring only. The in-memory stage parses
            // VardiyaId and keeps a row only when some reference's Kod matches exactly. A stored
            // value containing "A12" passes the first stage for "A1" and is kept only if a parsed
            // reference has Kod "A1".
            return DbContext.IsEmirleri.Where(x => x.VardiyaId != null && x.VardiyaId.Contains(vardiyaKodu)).ToList()
                                       .Where(x => VardiyaReferansi.ListeyeCevir(x.VardiyaId).Any(r => r.Kod == vardiyaKodu)).ToList();
        }

        public List<IsEmri> UretimIdIleBul(int uretimId)
        {
            return DbContext.IsEmirleri.Where(x => x.UretimId == uretimId).OrderBy(x => x.OperasyonSirasi).ToList();
        }

        public List<IsEmri> IstasyonIsEmirleriniBul(int firmaNo, short donemNo, IsEmriFiltre filtre)
        {
            // Entities are tracked below and detached wholesale at the end, so the tracker must
            // start empty.
            DbContext.ThrowIfChangeTrackerNotEmpty();

            string firmaNoStr = Convert.ToString(firmaNo);

            // Both bypass flags are nullable; only an explicit true skips a check, while null or
            // false keeps it.
            bool istasyondaGoruntulenmeKontroluYapma = filtre.IstasyondaGoruntulenmeKontroluYapma.HasValue && filtre.IstasyondaGoruntulenmeKontroluYapma.Value == true;
            bool rotaSurecKontroluYapma = filtre.RotaSurecKontroluYapma.HasValue && filtre.RotaSurecKontroluYapma.Value == true;

            // Includes load the production, its sibling orders, machines and recipe for the
            // caller. The first visibility condition hides only waiting (Beklemede) orders that
            // are neither marked Goruntulensin nor past their scheduled display time. The second
            // condition passes revision orders, unsequenced routes and first operations. Any other
            // order passes only when the sibling at OperasyonSirasi − 1 is Tamamlandi or has
            // SurecDevamOnay == 1. For example, operation 3 appears once operation 2 is completed
            // or approved to continue.
            var isEmirleri = DbContext.IsEmirleri.AsTracking().Include(x => x.Uretim.UstUretim).Include(x => x.Uretim.Mamuller).Include(x => x.Uretim.IsEmirleri)
                                      .Include(x => x.Uretim.Statu).Include(x => x.Rota).Include(x => x.Operasyon).Include(x => x.Makineler)
                                      .ThenInclude(x => x.Makine).Include(x => x.Tarif).Include(x => x.Statu)
                                      .Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo)
                                      .Where(x => istasyondaGoruntulenmeKontroluYapma || x.Durum != IsEmriDurumu.Beklemede || x.IstasyondaGoruntulenmeTuru == IsEmriIstasyondaGoruntulenmeTuru.Goruntulensin ||
                                                 (x.IstasyondaGoruntulenmeTuru == IsEmriIstasyondaGoruntulenmeTuru.SecilenTarihtenSonraGoruntulensin && x.IstasyondaGoruntulenmeTarihi <= DateTime.Now))
                                      .Where(x => rotaSurecKontroluYapma || x.Islem == IsEmriIslemTuru.RevizeTadilat || x.Islem == IsEmriIslemTuru.RevizeTekrarUretim || x.Rota.SurecTuru == RotaSurecTuru.Surecsiz ||
                                                  x.OperasyonSirasi == 1 || x.Uretim.IsEmirleri.First(y => y.OperasyonSirasi == x.OperasyonSirasi - 1).Durum == IsEmriDurumu.Tamamlandi ||
                                                  x.Uretim.IsEmirleri.First(y => y.OperasyonSirasi == x.OperasyonSirasi - 1).SurecDevamOnay == 1);

            // The list is materialized here, before untracking, so the included navigations are
            // already filled.
            var adi = filtre.Uygula(isEmirleri).OrderBy(x => x.Uretim.SiralamaNo).ThenBy(x => x.OperasyonSirasi).ToList();

            // Detaches everything so the next tracking query finds the tracker empty. The returned
            // entities are detached.
            DbContext.UntrackAllEntities();
            return adi;
        }

        public List<IsEmriUretimToplamBilgisi> MakineIsEmirleriToplamlariniBul(int firmaNo, short donemNo, IsEmriFiltre filtre)
        {
            // Reuses the station list, so the same visibility rules and the empty-tracker
            // precondition apply here.
            var isEmirleri = IstasyonIsEmirleriniBul(firmaNo, donemNo, filtre);

            // Collects each machine referenced by any listed order once, so the machines load in a
            // single query.
            List<int> makineIdleri = isEmirleri.SelectMany(x => x.Makineler).Select(x => x.MakineId).Distinct().ToList();

            List<Makine> makineler = DbContext.Makineler.Where(x => makineIdleri.Contains(x.Id)).ToList();

            var bilgiler = new List<IsEmriUretimToplamBilgisi>();

            foreach (var makine in makineler)
            {
                // An order linked to several machines counts toward each; an order on machines 4
                // and 7 adds to both rows.
                var makineIsEmirleri = isEmirleri.Where(x => x.Makineler.Any(y => y.MakineId == makine.Id)).ToList();

                // Each status count is computed separately over the same per-machine list.
                var bilgi = new IsEmriUretimToplamBilgisi { Id = makine.Id, Kod = makine.Kod, Aciklama = makine.Aciklama,
                                                            Beklemede = makineIsEmirleri.Where(x => x.Durum == IsEmriDurumu.Beklemede).Count(),
                                                            Basladi = makineIsEmirleri.Where(x => x.Durum == IsEmriDurumu.Basladi).Count(),
                                                            Tamamlandi = makineIsEmirleri.Where(x => x.Durum == IsEmriDurumu.Tamamlandi).Count(),
                                                            Durduruldu = makineIsEmirleri.Where(x => x.Durum == IsEmriDurumu.Durduruldu).Count(),
                                                            Park = makineIsEmirleri.Where(x => x.Durum == IsEmriDurumu.Park).Count() };

                bilgiler.Add(bilgi);
            }

            return bilgiler;
        }

        public List<SureciBekleyenIsEmri> SureciBekleyenIsEmirleriniBul(int firmaNo, short donemNo, IsEmriFiltre filtre)
        {
            // The same tracking precondition as the station query applies, because entities are
            // detached after loading.
            DbContext.ThrowIfChangeTrackerNotEmpty();

            string firmaNoStr = Convert.ToString(firmaNo);

            // Keeps new-production orders in sequenced routes beyond the first operation that pass
            // the display rules, with no bypass flag here. It also requires at least one earlier
            // sibling that is neither completed nor approved to continue.
            IQueryable<IsEmri> isEmirleri = DbContext.IsEmirleri.AsTracking().Include(x => x.Uretim.Mamuller).Include(x => x.Uretim.IsEmirleri).Include(x => x.Uretim.Statu)
                                            .Include(x => x.Rota)
                                            .Where(x => x.Uretim.FirmaNo == firmaNoStr && x.Uretim.DonemNo == donemNo)
                                            .Where(x => x.Islem == IsEmriIslemTuru.YeniUretim)
                                            .Where(x => x.Rota.SurecTuru == RotaSurecTuru.Surecli && x.OperasyonSirasi > 1)
                                            .Where(x => x.IstasyondaGoruntulenmeTuru == IsEmriIstasyondaGoruntulenmeTuru.Goruntulensin ||
                                                        (x.IstasyondaGoruntulenmeTuru == IsEmriIstasyondaGoruntulenmeTuru.SecilenTarihtenSonraGoruntulensin && x.IstasyondaGoruntulenmeTarihi <= DateTime.Now))
                                            .Where(x => x.Uretim.IsEmirleri.Where(y => y.OperasyonSirasi < x.OperasyonSirasi).Any(y => y.Durum != IsEmriDurumu.Tamamlandi && y.SurecDevamOnay != 1));

            // Unlike the station query, the filter is optional here.
            if (filtre != null)
            {
                isEmirleri = filtre.Uygula(isEmirleri);
            }

            // Orders are sorted by production start date, then by operation sequence.
            List<IsEmri> addIsEmirleri = isEmirleri.OrderBy(x => x.Uretim.BaslangicTarihi).ThenBy(x => x.OperasyonSirasi).ToList();

            DbContext.UntrackAllEntities();

            var bilgiler = new List<SureciBekleyenIsEmri>();

            foreach (var addIsEmri in addIsEmirleri)
            {
                // Sorting by sequence makes the first unfinished sibling the earliest blocking
                // operation.
                var uretimIsEmirleri = addIsEmri.Uretim.IsEmirleri.OrderBy(x => x.OperasyonSirasi).ToList();

                // The query already required such a sibling, so this null check only guards the
                // in-memory data.
                IsEmri islemdekiIsEmri = uretimIsEmirleri.FirstOrDefault(x => x.Durum != IsEmriDurumu.Tamamlandi && x.SurecDevamOnay != 1);
                if (islemdekiIsEmri == null)
                {
                    continue;
                }

                // The highest sequence number stands for the route's final operation in
                // SurecBilgileri.
                IsEmri sonIsEmri = uretimIsEmirleri.LastOrDefault();
                if (sonIsEmri == null)
                {
                    continue;
                }

                // Only the first product of the production is reported; a production with no
                // product is skipped.
                UretimMamul uretimMamul = addIsEmri.Uretim.Mamuller.FirstOrDefault();
                if (uretimMamul == null)
                {
                    continue;
                }

                // SurecBilgileri reads "blocking / this / last". An order at operation 4, blocked
                // at operation 2 in a production whose highest sequence is 6, gives "2 / 4 / 6".
                var bilgi = new SureciBekleyenIsEmri { SurecBilgileri = string.Format("{0} / {1} / {2}", islemdekiIsEmri.OperasyonSirasi, addIsEmri.OperasyonSirasi, sonIsEmri.OperasyonSirasi),
                                                       IslemdekiOperasyonDurumu = islemdekiIsEmri.Durum, IslemdekiOperasyonId = islemdekiIsEmri.OperasyonId, IslemdekiOperasyonNo = islemdekiIsEmri.OperasyonNo,
                                                       IslemdekiOperasyonAdi = islemdekiIsEmri.OperasyonAdi, IslemdekiOperasyonSirasi = islemdekiIsEmri.OperasyonSirasi, IslemdekiIstasyonId = islemdekiIsEmri.IstasyonId,
                                                       IslemdekiIstasyonNo = islemdekiIsEmri.IstasyonNo, IslemdekiIstasyonAdi = islemdekiIsEmri.IstasyonAdi, IsEmriId = addIsEmri.Id, OperasyonId = addIsEmri.OperasyonId, OperasyonNo = addIsEmri.OperasyonNo,
                                                       OperasyonAdi = addIsEmri.OperasyonAdi, OperasyonSirasi = addIsEmri.OperasyonSirasi, IstasyonId = addIsEmri.IstasyonId, IstasyonNo = addIsEmri.IstasyonNo,
                                                       IstasyonAdi = addIsEmri.IstasyonAdi, UretimId = addIsEmri.UretimId, UretimStatuId = addIsEmri.Uretim.StatuId, UretimNo = addIsEmri.Uretim.UretimNo, UretimAciklamasi = addIsEmri.Uretim.UretimAciklamasi,
                                                       UretimEkAciklamasi = addIsEmri.Uretim.EkAciklama, BelgeNo = addIsEmri.Uretim.BelgeNo, SiparisNo = addIsEmri.Uretim.SiparisNo, DokumanIzlemeNo = addIsEmri.Uretim.DokumanIzlemeNo,
                                                       ProjeKodu = addIsEmri.Uretim.ProjeKodu, BaslangicTarihi = addIsEmri.BaslangicTarihi, BitisTarihi = addIsEmri.BitisTarihi,
                                                       MamulERPId = uretimMamul.MamulERPId, MamulKodu = uretimMamul.MamulKodu, MamulAciklamasi = uretimMamul.MamulAciklamasi, Birim = uretimMamul.Birim,
                                                       Miktar = uretimMamul.Miktar, Ambar = uretimMamul.Ambar, IslemTuru = addIsEmri.Islem};

                bilgiler.Add(bilgi);
            }

            return bilgiler;
        }

        /// <summary>
        /// Only new-production orders can have revisions, so any other kind reports true at once.
        /// </summary>
        public bool IsEmrineAitRevizeIsEmirleriTamamlandiMi(int isEmriId)
        {
            IsEmri isEmri = IdIleBul(isEmriId);

            if (isEmri.Islem != IsEmriIslemTuru.YeniUretim)
            {
                return true;
            }

            // Revisions are siblings in the same production whose RevizeReferansi points back at
            // this order. The order itself is excluded by its id.
            List<IsEmri> revizeIsEmirleri = UretimIdIleBul(isEmri.UretimId).Where(x => x.Id != isEmriId).ToList().Where(x => (x.Islem == IsEmriIslemTuru.RevizeTadilat ||
                                                                                                                              x.Islem == IsEmriIslemTuru.RevizeTekrarUretim) && 
                                                                                                                               x.RevizeReferansi == isEmriId).ToList();

            // An order with no revisions counts as complete.
            if (revizeIsEmirleri.Count == 0)
            {
                return true;
            }

            return revizeIsEmirleri.All(x => x.Durum == IsEmriDurumu.Tamamlandi);
        }

        /// <summary>
        /// Reports whether the operator appears on any started (Basladi) order of the firm. The
        /// filter sets no other criteria.
        /// </summary>
        public bool IsEmriOperatorDurumu(int firmaNo, int operatorNo)
        {
            IsEmriFiltre filtre = new IsEmriFiltre
            {
                Durumlar = new List<IsEmriDurumu> { IsEmriDurumu.Basladi }
            };

            // All started orders are loaded first, and the operator references are checked in
            // memory on each one.
            return Bul(firmaNo, filtre).Any(x => x.OperatorReferanslariniAl().Contains(operatorNo));
        }
    }
}
