/*
 * Looks up pallets and stages their changes in the shared context. Listing and number lookups are
 * limited to one ERP database, firm number and period number, while the id lookups are not. Ekle,
 * Guncelle and Sil only set the entity state, and no method here saves.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    using Data;
    using Microsoft.EntityFrameworkCore;
    using SOLRETOR.SELNOTIA.ApplicationCore.Models;
    using System.Collections.Generic;
    using System.Linq;

    public class PaletDb : Repository<Palet>
    {
        public PaletDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public List<Palet> Listele(string erpVeritabani, short firmaNo, short donemNo)
        {
            return DbContext.Palet
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo)
                .ToList();
        }

        public Palet PaletNoIleBul(string numara, string erpVeritabani, short firmaNo, short donemNo)
        {
            // Returns null when no pallet in the scope has this number.
            return DbContext.Palet
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo)
                .FirstOrDefault(x => x.Numara == numara);
        }

        public List<Palet> PaletNolariIleBul(List<string> numaralar, string erpVeritabani, short firmaNo, short donemNo)
        {
            // Numbers with no match are simply absent, so the result can be shorter than the input
            // list. An empty list gives an empty result.
            return DbContext.Palet
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo && numaralar.Contains(x.Numara))
                .ToList();
        }

        public Palet IdIleBul(int id)
        {
            // Unlike the listing methods, this lookup is not limited by ERP database, firm or
            // period.
            return DbContext.Palet.FirstOrDefault(x => x.Id == id);
        }

        public List<Palet> IdlerIleBul(List<int> idler)
        {
            return DbContext.Palet.Where(x => idler.Contains(x.Id)).ToList();
        }

        public void Ekle(Palet palet)
        {
            DbContext.Entry(palet).State = EntityState.Added;
        }

        public void Guncelle(Palet palet)
        {
            // Modified marks every property as changed, so the whole row is written.
            DbContext.Entry(palet).State = EntityState.Modified;
        }

        public void Sil(Palet palet)
        {
            DbContext.Entry(palet).State = EntityState.Deleted;
        }
    }
}
