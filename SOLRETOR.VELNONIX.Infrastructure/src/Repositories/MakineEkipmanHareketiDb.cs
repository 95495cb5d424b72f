/*
 * Reads equipment movement records from the DbContext's MakineEkipmanHareketi set that the base
 * repository supplies, either by exact equipment id or through a filter object, and returns the
 * results as a list.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MakineEkipmanHareketiDb : Repository<MAKEKIPHAREKET>
    {
        public MakineEkipmanHareketiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        // Ekipman Id sine göre makine ekipman hareketlerini bulur
        public List<MAKEKIPHAREKET> EkipmanIdIleBul(int ekipmanId)
        {
            return DbContext.MakineEkipmanHareketi.Where(x => x.EKIPID == ekipmanId).ToList();
        }

        public List<MAKEKIPHAREKET> Bul(MakineEkipmanHareketFiltre filtre)
        {
            // The filter alone decides which rows match, and an empty match yields an empty list
            // rather than null.
            return filtre.Uygula(DbContext.MakineEkipmanHareketi).ToList();
        }
    }
}
