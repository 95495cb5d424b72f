/*
 * Gives access to exit-check form entries: Bul lets the caller's filter object shape the query on
 * the entries set and then runs it, while Ekle and Guncelle only mark an entity as added or
 * modified in the shared context.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;


namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class CikisKontrolFormGirisiDb : Repository<CikisKontrolFormGirisi>
    {
        public CikisKontrolFormGirisiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext,
            loggerFactory)
        {
        }

        /// <summary>
        /// Filtrelenmiş cikis kontrol formu girişlerini liste olarak verir.
        /// </summary>
        /// <param name="filtre">Filtre nesnesi</param>
        /// <returns>Cikis Kontrol formu girişlerinin listesi</returns>
        public List<CikisKontrolFormGirisi> Bul(CikisKontrolFormGirisiFiltre filtre)
        {
            return filtre.Uygula(DbContext.CikisKontrolFormGirisleri).ToList();
        }

        /// <summary>
        /// No database write happens here; the row is inserted only when the context saves its
        /// changes.
        /// </summary>
        public override void Ekle(CikisKontrolFormGirisi cikisKontrolFormGirisi)
        {
            DbContext.Add(cikisKontrolFormGirisi);
        }

        public override void Guncelle(CikisKontrolFormGirisi cikisKontrolFormGirisi)
        {
            DbContext.Update(cikisKontrolFormGirisi);
        }
    }
}
