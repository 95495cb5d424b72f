/*
 * Reads and writes Koli records, mostly scoped by ERP database, firm number and period number,
 * with lookups by a single number, a list of numbers, a single id or a list of ids. The id lookups
 * ignore that scope. Ekle, Guncelle and Sil only set tracking states, which take effect when the
 * context saves.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class KoliDb : Repository<Koli>
    {
        public KoliDb(Data.SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public List<Koli> Listele(string erpVeritabani, short firmaNo, short donemNo)
        {
            return DbContext.Koli.Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo).ToList();
        }

        public Koli? KoliNoIleBul(string numara, string erpVeritabani, short firmaNo, short donemNo)
        {
            // Returns the first record in the scope with this number, or null if there is none.
            return DbContext.Koli.Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo).FirstOrDefault(x => x.Numara == numara);
        }

        public List<Koli> KoliNolariIleBul(List<string> numaralar, string erpVeritabani, short firmaNo, short donemNo)
        {
            // The numbers are matched as a set within the scope; an empty list yields an empty
            // result.
            return DbContext.Koli.Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo && numaralar.Contains(x.Numara)).ToList();
        }

        public Koli? IdIleBul(int id)
        {
            return DbContext.Koli.FirstOrDefault(x => x.Id == id);
        }

        public List<Koli> IdlerIleBul(List<int> idler)
        {
            // Matches the ids across all scopes; ids with no record are simply absent from the
            // result.
            return DbContext.Koli.Where(x => idler.Contains(x.Id)).ToList();
        }

        public void Ekle(Koli koli)
        {
            DbContext.Entry(koli).State = EntityState.Added;
        }

        public void Guncelle(Koli koli)
        {
            DbContext.Entry(koli).State = EntityState.Modified;
        }

        public void Sil(Koli koli)
        {
            DbContext.Entry(koli).State = EntityState.Deleted;
        }
    }
}
