/*
 * Loads and changes number templates together with their Alanlar fields through the shared
 * DbContext. Lookups eagerly load Alanlar so Guncelle can compare field lists. The write methods
 * only set change-tracker states, and nothing is stored until the context saves.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class GenelNumaraSablonuDb : Repository<GenelNumaraSablonu>
    {
        public GenelNumaraSablonuDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Returns null when no template matches the ERP database, firm, period and type.
        /// </summary>
        public GenelNumaraSablonu? Bul(string erpVeritabani, short firmaNo, short donemNo, GenelNumaraSablonTuru tur)
        {
            return DbContext.GenelNumaraSablonu
                .Include(x => x.Alanlar)
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo)
                .Where(x => x.Tur == tur)
                .FirstOrDefault();
        }

        public GenelNumaraSablonu? IdIleBul(int id)
        {
            return DbContext.GenelNumaraSablonu
                .Include(x => x.Alanlar)
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public void Ekle(GenelNumaraSablonu sablon)
        {
            DbContext.Entry(sablon).State = EntityState.Added;
            // Each field is marked too, so it is inserted along with the template.
            sablon.Alanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
        }

        public void Guncelle(GenelNumaraSablonu sablon)
        {
            // The stored fields are loaded so that fields the caller dropped can be found; a
            // missing Id throws.
            var entity = IdIleBul(sablon.Id) ?? throw new InvalidOperationException($"Numara şablonu bulunamadı. Id: {sablon.Id}");

            DbContext.Entry(sablon).State = EntityState.Modified;

            // A field with Id 0 is new. For stored fields 1, 2, 3 and incoming fields 1, 3 plus
            // one with Id 0, the new one is added, 1 and 3 are modified and 2 is deleted.
            var eklenenAlanlar = sablon.Alanlar.Where(x => x.Id == 0).ToList();
            var guncellenenAlanlar = sablon.Alanlar.Where(x => x.Id != 0).ToList();
            var silinenAlanlar = entity.Alanlar.Where(x => !sablon.Alanlar.Any(y => y.Id == x.Id)).ToList();

            eklenenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
            guncellenenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Modified);
            silinenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
        }

        public void Sil(GenelNumaraSablonu sablon)
        {
            DbContext.GenelNumaraSablonu.Remove(sablon);
        }
    }
}
