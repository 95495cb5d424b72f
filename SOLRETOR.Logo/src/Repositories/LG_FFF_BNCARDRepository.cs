/*
 * Reads the current firm's bank cards, either the whole table or a single card by LOGICALREF.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_BNCARDRepository : FirmRepositoryBase
    {
        public LG_FFF_BNCARDRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Applies no filter or ordering, so the result grows with the number of bank cards.
        /// </summary>
        public List<LG_FFF_BNCARD> Listele()
        {
            return Select()
                .From<LG_FFF_BNCARD>()
                .ToList<LG_FFF_BNCARD>();
        }

        public LG_FFF_BNCARD IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_BNCARD>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_BNCARD>();
        }
    }
}
