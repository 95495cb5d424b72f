/*
 * Reads, stages changes to and checks stock locations (StokYeri) through the shared DbContext.
 * Queries eager-load each location's properties, its section and that section's parent, and filter
 * by ERP database and firm number. Ekle, Guncelle and Sil only set entity states, so the changes
 * reach the database when the context is saved. StokYeriSilinebilirMi is a separate check a caller
 * can run before Sil.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
    public class StokYeriDb : Repository<StokYeri>
    {
        public StokYeriDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public List<StokYeri> Listele(string erpVeritabani, short firmaNo)
        {
            // Locations are scoped to one ERP database and firm number and ordered by AmbarNo.
            return DbContext.StokYeri
                .Include(x => x.Ozellikler)
                .Include(x => x.Bolum).ThenInclude(x => x.UstBolum)
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
                .OrderBy(x => x.AmbarNo)
                .ToList();
        }

        public StokYeri IdIleBul(int id)
        {
            return DbContext.StokYeri
                .Include(x => x.Ozellikler)
                .Include(x => x.Bolum).ThenInclude(x => x.UstBolum)
                .FirstOrDefault(x => x.Id == id);
        }

        public List<StokYeriToplamMiktar> StokYeriToplamMiktarlariGetir(string erpVeritabani, short firmaNo, int malzemeId, double hedefBirimCarpan1, double hedefBirimCarpan2)
        {
            var stokYerleri = DbContext.StokYeri
                .Include(x => x.Ozellikler)
                .Include(x => x.Bolum).ThenInclude(x => x.UstBolum)
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
                .OrderBy(x => x.AmbarNo);

            // ToplamMiktar is received minus issued quantity of the material at this location.
            // Each line's Miktar is divided by its own Carpan1 and multiplied by its Carpan2, then
            // divided by hedefBirimCarpan1 and multiplied by hedefBirimCarpan2. For example,
            // Miktar 10 with Carpan1 1 and Carpan2 12, and target factors 12 and 1, gives 10 / 1 *
            // 12 / 12 * 1 = 10. A line whose Carpan1 or target Carpan1 is zero adds 0, and an
            // empty sum counts as 0.
            return stokYerleri.Select(stokYeri => new StokYeriToplamMiktar
            {
                Id = stokYeri.Id,
                BolumId = stokYeri.BolumId,
                StokYeriERPId = stokYeri.StokYeriERPId,
                Kod = stokYeri.Kod,
                StokYeriERPKod = stokYeri.StokYeriERPKod,
                Aciklama = stokYeri.Aciklama,
                StokYeriERPAciklama = stokYeri.StokYeriERPAciklama,
                AmbarNo = stokYeri.AmbarNo,
                AmbarAdi = stokYeri.AmbarAdi,
                Enlem = stokYeri.Enlem,
                Boylam = stokYeri.Boylam,
                Ozellikler = stokYeri.Ozellikler,
                Bolum = stokYeri.Bolum,

                ToplamMiktar =
                    (stokYeri.MalKabulFisSatiriSeriLotlar.Where(x => x.SELNOTIAStokYeriId == stokYeri.Id && x.MalzemeId == malzemeId)
                        .Select(x => x.MalKabulFisSatiri.Carpan1 != 0 && hedefBirimCarpan1 != 0 ? x.Miktar / x.MalKabulFisSatiri.Carpan1 * x.MalKabulFisSatiri.Carpan2 / hedefBirimCarpan1 * hedefBirimCarpan2 : 0).Sum()
                    ?? 0) -
                    (stokYeri.MalCikisFisSatiriSeriLotlar.Where(x => x.SELNOTIAStokYeriId == stokYeri.Id && x.MalzemeId == malzemeId)
                        .Select(x => x.MalCikisFisSatiri.Carpan1 != 0 && hedefBirimCarpan1 != 0 ? x.Miktar / x.MalCikisFisSatiri.Carpan1 * x.MalCikisFisSatiri.Carpan2 / hedefBirimCarpan1 * hedefBirimCarpan2 : 0).Sum()
                    ?? 0)
            }).ToList();
        }

        public void Ekle(StokYeri stokYeri)
        {
            DbContext.Entry(stokYeri).State = EntityState.Added;
            // Properties are marked Added along with the location, so Ozellikler must not be null
            // here.
            stokYeri.Ozellikler.ForEach(x => { DbContext.Entry(x).State = EntityState.Added; });
        }

        public void Guncelle(StokYeri stokYeri)
        {
            // The stored properties are loaded first; without them the properties removed by the
            // caller could not be detected and deleted.
            var mevcutStokYeri = IdIleBul(stokYeri.Id);
            DbContext.Entry(stokYeri).State = EntityState.Modified;
            OzellikleriGuncelle(mevcutStokYeri.Ozellikler, stokYeri.Ozellikler);
        }

        private void OzellikleriGuncelle(List<StokYeriOzellik> mevcut, List<StokYeriOzellik> ozellikler)
        {
            // An Id of 0 marks a property not yet stored, so it is inserted; any other Id is
            // updated.
            ozellikler.ForEach(x => { DbContext.Entry(x).State = x.Id == 0 ? EntityState.Added : EntityState.Modified; });

            // Stored properties whose Id is absent from the incoming list are deleted. When
            // nothing is stored, this step is skipped.
            if (mevcut != null)
                mevcut.Where(x => !ozellikler.Any(y => y.Id == x.Id)).ToList().ForEach(satir => { DbContext.Entry(satir).State = EntityState.Deleted; });
        }

        public void Sil(StokYeri stokYeri)
        {
            // Only the location itself is marked Deleted here; its properties are not given a
            // state.
            DbContext.Entry(stokYeri).State = EntityState.Deleted;
        }

        public bool StokYeriSilinebilirMi(int stokYeriId)
        {
            // Deletion is refused while any transfer line (as entry or exit location), receipt
            // line, issue line or shipment plan line refers to the location.
            if (DbContext.DepoTransferiFisSatiriSeriLot.Any(x => x.SELNOTIAGirisStokYeriId == stokYeriId || x.SELNOTIACikisStokYeriId == stokYeriId))
                return false;

            if (DbContext.MalKabulFisSatiriSeriLot.Any(x => x.SELNOTIAStokYeriId == stokYeriId))
                return false;

            if (DbContext.MalCikisFisSatiriSeriLot.Any(x => x.SELNOTIAStokYeriId == stokYeriId))
                return false;

            if (DbContext.SevkiyatPlaniFisSatiri.Any(x => x.SeriLotlar.Any(y => y.SELNOTIAStokYeriId == stokYeriId)))
                return false;

            return true;
        }
    }
}
