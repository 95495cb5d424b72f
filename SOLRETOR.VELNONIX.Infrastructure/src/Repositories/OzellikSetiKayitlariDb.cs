/*
 * Reads set records, either through a caller's filter or to find which active property set a
 * matching record points to.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzellikSetiKayitlariDb : Repository<OzellikSetiKayitlari>
    {
        public OzellikSetiKayitlariDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<OzellikSetiKayitlari> Bul(OzellikSetiKayitlariFiltre filtre)
        {
            return filtre.Uygula(DbContext.OzellikSetiKayitlari).ToList();
        }
        /// <summary>
        /// Aktif parametre setinin Id'sini bulur.
        /// </summary>
        public int? OzellikSetiIdBul(OzellikSetiKayitlariFiltre filtre)
        {
            // Records are joined to their sets on OzellikSetiId and projected back to records, so
            // only records whose set has Aktif true reach the filter. Example: records pointing to
            // set 5 (inactive) and set 7 (active) leave only the set 7 record.
            var result = DbContext.OzellikSetiKayitlari.Join(
                    DbContext.OzellikSetleri,
                    ozellikSetKayitlari => ozellikSetKayitlari.OzellikSetiId,
                    ozellikSeti => ozellikSeti.Id,
                    (ozellikSetKayitlari, ozellikSeti) => new
                    {
                        ozellikSetKayitlari,
                        ozellikSeti
                    }
                )
                .Where(x => (int?)x.ozellikSeti.Id != null && x.ozellikSeti.Aktif == true)
                .Select(x => x.ozellikSetKayitlari);

            var ozellikSetiKayitlar = filtre.Uygula(result).ToList();
            if (ozellikSetiKayitlar.Count != 0)
            {
                // Without an ordering, the first record decides the result when several remain,
                // and with none left null is returned.
                return ozellikSetiKayitlar.First().OzellikSetiId;
            }
            return null;
        }
    }
}
