/*
 * Reads user rows from the L_CAPIUSER table through the base repository's fluent query builder. It
 * can return all rows, the rows matching a filter object, or one row by LOGICALREF, and it never
 * writes.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_CAPIUSERRepository : LogoRepositoryBase
    {
        public L_CAPIUSERRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_CAPIUSER> Listele()
        {
            return Select()
                .From<L_CAPIUSER>()
                .ToList<L_CAPIUSER>();
        }

        public List<L_CAPIUSER> Bul(KullaniciFiltre filtre)
        {
            // The filter object goes straight into Where, so a null filter is rejected before any
            // query is built.
            Check.NotNull(filtre, nameof(filtre));
            return Select()
                .From<L_CAPIUSER>()
                .Where(filtre)
                .ToList<L_CAPIUSER>();
        }

        public L_CAPIUSER IdIleBul(int logicalref)
        {
            // Returns the first row with this LOGICALREF, or null when no row has it.
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
             .From<L_CAPIUSER>()
             .Where($"LOGICALREF = {logicalref}")
             .FirstOrDefault<L_CAPIUSER>();
        }
    }
}
