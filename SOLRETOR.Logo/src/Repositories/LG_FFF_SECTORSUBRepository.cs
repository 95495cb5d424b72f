/*
 * Reads sub-sector rows from LG_FFF_SECTORSUB in three ways: every row, one row by its own
 * LOGICALREF, or every row whose MAINSECTORREF equals a given value. Each lookup validates its int
 * argument with Check.Reference before writing it into the WHERE text.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_FFF_SECTORSUB tablosu sorguları ve işlemleri
    /// </summary>
    public class LG_FFF_SECTORSUBRepository : FirmRepositoryBase
    {
        public LG_FFF_SECTORSUBRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {

        }

        /// <summary>
        /// Tüm altsektörleri getirir
        /// </summary>
        /// <returns></returns>
        public List<LG_FFF_SECTORSUB> Listele()
        {
            // No condition or ordering is applied, so the whole table is returned in database
            // order.
            return
                Select()
                    .From<LG_FFF_SECTORSUB>()
                    .ToList<LG_FFF_SECTORSUB>();
        }

        /// <summary>
        /// Benzersiz numaraya göre altsektör getirir
        /// </summary>
        /// <returns></returns>
        public LG_FFF_SECTORSUB IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // Gives the row whose LOGICALREF matches, or the default when none does.
            return
                Select()
                    .From<LG_FFF_SECTORSUB>()
                    .Where($"LOGICALREF = {logicalref}")
                    .FirstOrDefault<LG_FFF_SECTORSUB>();
        }

        /// <summary>
        /// Sektör referansına göre altsektör listesi getirir
        /// </summary>
        /// <returns></returns>
        public List<LG_FFF_SECTORSUB> SektorIdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // The logicalref argument is compared with MAINSECTORREF, not LOGICALREF. Passing 7
            // returns every row whose MAINSECTORREF is 7, or an empty list when none match.
            return
                Select()
                    .From<LG_FFF_SECTORSUB>()
                    .Where($"MAINSECTORREF = {logicalref}")
                    .ToList<LG_FFF_SECTORSUB>();
        }


    }
}
