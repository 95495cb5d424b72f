/*
 * Reads, inserts, updates and deletes LG_FFF_LOCATION rows for the current firm. Both filter
 * searches alias the table as LOCATION and let the filter decide the conditions and the sort
 * order. One returns the full list and the other a single page. Single-row lookup, update and
 * delete all address a row by LOGICALREF.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_LOCATIONRepository : FirmRepositoryBase
    {
        public LG_FFF_LOCATIONRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        public List<LG_FFF_LOCATION> Bul(LokasyonFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // The filter is applied twice, once for WHERE and once for ORDER BY, so the row order
            // follows whatever the filter carries.
            return Select()
                    .From<LG_FFF_LOCATION>("LOCATION")
                    .Where(filtre)
                    .OrderBy(filtre)
                .ToList<LG_FFF_LOCATION>();
        }

        public SayfaListe<LG_FFF_LOCATION> Bul(LokasyonSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_LOCATION>("LOCATION")
                .Where(filtre)
                .OrderBy(filtre)
                .ToPaginatedList<LG_FFF_LOCATION>(filtre);
        }

		public LG_FFF_LOCATION IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // Returns null when no location has that reference.
            return Select()
                .From<LG_FFF_LOCATION>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_LOCATION>();
        }

		public void Ekle(LG_FFF_LOCATION location)
		{
            Check.NotNull(location, nameof(location));

			Insert(location);
		}

		public int Guncelle(LG_FFF_LOCATION location)
		{
            Check.NotNull(location, nameof(location));
            // Update finds the row by LOGICALREF, so the reference is validated first. The
            // returned int is whatever Update reports.
            Check.Reference(location.LOGICALREF, nameof(location.LOGICALREF));

			return Update(location);
		}

        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // Deletes only this location row and does not check for a transaction.
            Database.ExecuteNonQuery($"DELETE FROM {TableName<LG_FFF_LOCATION>()} WHERE LOGICALREF = {logicalref}");
        }
    }
}
