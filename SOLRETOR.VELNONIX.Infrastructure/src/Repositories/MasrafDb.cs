/*
 * Runs Entity Framework queries over Masraf records: a filtered list for one company, lookups by
 * id or group that also load units and group, a duplicate-code check, and a check for references
 * in four other tables before deletion. Company numbers are compared as strings, so each
 * company-scoped query converts the short value first.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MasrafDb : Repository<Masraf>
    {
        public MasrafDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<Masraf> Bul(short firmaNo, MasrafFiltre filtre)
        {
            // The number is converted outside the query expression so it is compared as a string;
            // for example, 5 becomes "5".
            string firmaNoStr = firmaNo.ToString();
            // The filter receives the query already limited to the company, and rows are read only
            // after the filter has been applied.
            return filtre.Uygula(DbContext.Masraflar.Where(x => x.FirmaNo == firmaNoStr)).ToList();
        }

        public Masraf IdIleBul(int id)
        {
            return DbContext.Masraflar.Include(x => x.Birimler).Include(x => x.MasrafGrubu).Where(x => x.Id == id).FirstOrDefault();
        }

        public List<Masraf> GrupIdIleBul(int grupId)
        {
            return DbContext.Masraflar.Include(x => x.Birimler).Include(x => x.MasrafGrubu).Where(x => x.MasrafGrubuId == grupId).ToList();
        }

        public bool AyniKodluMasrafVarMi(short firmaNo, int id, string kod)
        {
            string firmaNoStr = firmaNo.ToString();
            // Leaving out the given id means a record that keeps its own code during an edit does
            // not count as its own duplicate.
            return DbContext.Masraflar.Where(x => x.FirmaNo == firmaNoStr && x.Id != id && x.Kod == kod).Any();
        }

        public bool MasrafSilinebilirMi(int masrafId)
        {
            // Each check is a separate Any query, and the method returns false at the first table
            // that references the expense, so later tables are not queried.
            if (DbContext.Operatorler.Any(x => x.MasrafId == masrafId))
                return false;
            if (DbContext.UretimSarflar.Any(x => x.Tur == SarfTuru.Masraf && x.SarfERPId == masrafId))
                return false;
            if (DbContext.ReceteSarflar.Any(x => x.Tur == SarfTuru.Masraf && x.SarfERPId == masrafId))
                return false;
            if (DbContext.TeklifSarf.Any(x => x.Tur == SarfTuru.Masraf && x.SarfERPId == masrafId))
                return false;

            return true;
        }
    }
}
