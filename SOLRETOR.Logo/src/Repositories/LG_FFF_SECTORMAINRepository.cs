/*
 * Reads sector rows from LG_FFF_SECTORMAIN. Listele returns all of them with no filter or
 * ordering, and IdIleBul returns a single row by LOGICALREF after validating the id with
 * Check.Reference.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_FFF_SECTORMAIN tablosu sorguları ve işlemleri
    /// </summary>
    public class LG_FFF_SECTORMAINRepository : FirmRepositoryBase
    {
        public LG_FFF_SECTORMAINRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {

        }

        /// <summary>
        /// Tüm sektörleri getirir
        /// </summary>
        /// <returns></returns>
        public List<LG_FFF_SECTORMAIN> Listele()
        {
            // No WHERE or ORDER BY is added, so every row is loaded and their order is left to the
            // database.
            return
                Select()
                    .From<LG_FFF_SECTORMAIN>()
                    .ToList<LG_FFF_SECTORMAIN>();
        }

        /// <summary>
        /// Benzersiz numaraya göre sektör getirir
        /// </summary>
        /// <returns></returns>
        public LG_FFF_SECTORMAIN IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // FirstOrDefault gives the matching row, or the default when no row has that
            // LOGICALREF, so callers must check the result.
            return
                Select()
                    .From<LG_FFF_SECTORMAIN>()
                    .Where($"LOGICALREF = {logicalref}")
                    .FirstOrDefault<LG_FFF_SECTORMAIN>();
        }
    }
}
