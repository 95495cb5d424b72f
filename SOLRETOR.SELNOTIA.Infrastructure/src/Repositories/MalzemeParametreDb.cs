/*
 * Reads and writes the parameter rows of one material within an ERP database, firm and period. Bul
 * loads the rows, ModelOlarakAl passes them to ParameterHelper to build a MalzemeParametreleri
 * object, and Guncelle marks incoming rows as added or modified on the shared DbContext.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class MalzemeParametreDb : Repository<MalzemeParametre>
    {
        public MalzemeParametreDb(SELNOTIADbContext dbContext)
            : base(dbContext)
        {
        }

        /// <summary>
        /// Returns an empty list when no row matches all four keys.
        /// </summary>
        public List<MalzemeParametre> Bul(string erpVeritabani, short firmaNo, short donemNo, int malzemeId)
        {
            return DbContext.MalzemeParametre
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo && x.MalzemeId == malzemeId)
                .ToList();
        }

        public MalzemeParametreleri ModelOlarakAl(string erpVeritabani, short firmaNo, short donemNo, int malzemeId)
        {
            return ParameterHelper.ListToObjectMalzeme(Bul(erpVeritabani, firmaNo, donemNo, malzemeId));
        }

        /// <summary>
        /// Incoming rows are matched to stored ones by their Parametre value only. Stored rows
        /// missing from parametreler are left untouched, and nothing is written until the context
        /// is saved, which this method does not do.
        /// </summary>
        public void Guncelle(string erpVeritabani, short firmaNo, short donemNo, int malzemeId, List<MalzemeParametre> parametreler)
        {
            List<MalzemeParametre> eskiParametreler = Bul(erpVeritabani, firmaNo, donemNo, malzemeId);

            foreach (MalzemeParametre parametre in parametreler)
            {
                // For example, if stored rows hold parameters A and B and the input holds B and C,
                // then B is marked Modified and C is marked Added.
                if (eskiParametreler.FirstOrDefault(x => x.Parametre == parametre.Parametre) == null)
                {
                    DbContext.Entry(parametre).State = Microsoft.EntityFrameworkCore.EntityState.Added;
                }
                else
                {
                    DbContext.Entry(parametre).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
                }
            }
        }
    }
}
