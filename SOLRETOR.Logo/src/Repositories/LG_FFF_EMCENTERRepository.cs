/*
 * Reads, inserts, updates and deletes rows of the firm's cost-center table through the query
 * builder inherited from FirmRepositoryBase. The two Bul overloads share one shape: the filter
 * object supplies both the WHERE and the ORDER BY parts, and the paged overload also passes the
 * filter to ToPaginatedList. Writes go through the base Insert and Update, while deletion runs SQL
 * text against the table name resolved by TableName.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_{d}_EMCENTER masraf merkezi tablo repository sınıfı
    /// </summary>
    public class LG_FFF_EMCENTERRepository : FirmRepositoryBase
    {
        public LG_FFF_EMCENTERRepository(SOLRETOR.Logo.Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        #region Kaydı Getirme

        public System.Collections.Generic.List<LG_FFF_EMCENTER> Bul(MasrafMerkeziFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            return Select()
                .From<LG_FFF_EMCENTER>("EMCENTER")
                .Where(filtre)
                .OrderBy(filtre)
                .ToList<LG_FFF_EMCENTER>();
        }

        public SayfaListe<LG_FFF_EMCENTER> Bul(MasrafMerkeziSayfaFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            // Same query as the list overload; the filter is passed a second time to
            // ToPaginatedList, which builds the returned page from it.
            return Select()
                .From<LG_FFF_EMCENTER>("EMCENTER")
                .Where(filtre)
                .OrderBy(filtre)
                .ToPaginatedList<LG_FFF_EMCENTER>(filtre);
        }

        #endregion

        #region Kaydı Düzenleme

        public void Ekle(LG_FFF_EMCENTER item)
        {
            Check.NotNull(item, "item");

            Insert(item);
        }

        public void Guncelle(LG_FFF_EMCENTER item)
        {
            Check.NotNull(item, "item");

            Update(item);
        }

        #endregion

        #region Kaydı Silme

        public LG_FFF_EMCENTER IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, "logicalref");

            // Unlike the Bul overloads, this query uses no table alias and only the LOGICALREF
            // condition; it returns null when no row matches.
            return Select()
                .From<LG_FFF_EMCENTER>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_EMCENTER>();
        }

        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, "logicalref");

            // Only the row with this LOGICALREF is removed, and no other table is touched;
            // TableName supplies the table name for the current firm.
            Database.ExecuteNonQuery($"DELETE FROM {TableName<LG_FFF_EMCENTER>()} WHERE LOGICALREF = {logicalref}");
        }

        #endregion
    }
}
