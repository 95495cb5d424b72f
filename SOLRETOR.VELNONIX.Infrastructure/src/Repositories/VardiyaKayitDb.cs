/*
 * Reads shift records from the VardiyaKayitlar set: all rows, a filtered query, a single row by
 * Id, or rows whose Id or IstasyonId is in a given list.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VardiyaKayitDb : Repository<VardiyaKayit>
    {
        public VardiyaKayitDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<VardiyaKayit> Bul(VardiyaKayitFiltre filtre)
        {
            return filtre.Uygula(DbContext.VardiyaKayitlar).ToList();
        }

        public List<VardiyaKayit> Listele()
        {
            return DbContext.VardiyaKayitlar.ToList();
        }

        public VardiyaKayit IdIleBul(int id)
        {
            // Returns null when no record has this Id.
            return DbContext.VardiyaKayitlar.FirstOrDefault(x => x.Id == id);
        }

        public List<VardiyaKayit> VardiyaIdleriIleBul(List<int> vardiyaIdleri)
        {
            // Contains on the list becomes an IN condition in SQL, so an empty list returns no
            // rows. The list is compared with the record's Id column.
            return DbContext.VardiyaKayitlar.Where(x => vardiyaIdleri.Contains(x.Id)).ToList();
        }

        public List<VardiyaKayit> IstasyonlardakiVardiyalariListele(List<int> istasyonIdleri)
        {
            return DbContext.VardiyaKayitlar.Where(x => istasyonIdleri.Contains(x.IstasyonId)).ToList();
        }
    }
}
