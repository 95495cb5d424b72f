/*
 * Manages LG_FFF_PP_CLFICHE rows for the current firm and period: filtered search, lookup by
 * LOGICALREF, insert, update and delete. Deleting a record also removes its LG_FFF_PP_CLFLINE
 * rows. Because of that, Sil needs an open transaction on Database, which the caller begins before
 * the call and commits afterwards.
 */
#nullable disable
using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_CLFICHERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_CLFICHERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        /// <summary>
        /// Verilen filtreleme seçeneklerine göre fiş bilgilerini getirir
        /// </summary>
        public List<LG_FFF_PP_CLFICHE> Bul(CariFisFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                    .From<LG_FFF_PP_CLFICHE>()
                    .Where(filtre)
                .ToList<LG_FFF_PP_CLFICHE>();
        }

        public LG_FFF_PP_CLFICHE IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // Returns null when no row has that reference.
            return Select()
                .From<LG_FFF_PP_CLFICHE>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_PP_CLFICHE>();
        }

        public void Ekle(LG_FFF_PP_CLFICHE clfiche)
        {
            Check.NotNull(clfiche, nameof(clfiche));

            Insert(clfiche);
        }

        public int Guncelle(LG_FFF_PP_CLFICHE clfiche)
        {
            Check.NotNull(clfiche, nameof(clfiche));
            // Update locates the row by LOGICALREF, so the object must carry a valid reference.
            Check.Reference(clfiche.LOGICALREF, nameof(clfiche.LOGICALREF));

            return Update(clfiche);
        }

        /// <summary>
        /// Fiş ve fiş satırlarını siler
        /// </summary>
        /// <param name="logicalref">Fiş referansı</param>
        /// <exception cref="InvalidOperationException"></exception>
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // Without a transaction the two deletes could not be committed or rolled back
            // together, so the method throws InvalidOperationException instead.
            if (!Database.HasTransaction)
            {
                throw new InvalidOperationException("Transaction olmadan kayıt silinemez");
            }

            // The line rows go first, limited to MODULENR FISLER and this SOURCEFREF. Lines of
            // other modules with the same SOURCEFREF value are kept. The header row is deleted
            // after them.
            string sql =
                $@"
DELETE FROM {TableName<LG_FFF_PP_CLFLINE>()} WHERE MODULENR = {(short)MODULENR.FISLER} AND SOURCEFREF = {logicalref};
DELETE FROM {TableName<LG_FFF_PP_CLFICHE>()} WHERE LOGICALREF = {logicalref};";
            Database.ExecuteNonQuery(sql);
        }
    }
}
