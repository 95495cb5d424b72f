/*
 * Reads and edits the firm's accounting-account table, and builds a per-period view that adds each
 * account's balance. Bul applies the filter and adds an ordering only when Sirala is set. ViewBul
 * maps chosen columns to view properties and left-joins a grouped totals subquery over the period
 * view. Insert, update and delete are thin wrappers over the base class, with deletion run as SQL
 * text.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_{d}_EMUHACC muhasebe hesapları tablo repository sınıfı
    /// </summary>
    public class LG_FFF_EMUHACCRepository : FirmRepositoryBase
    {
        public LG_FFF_EMUHACCRepository(SOLRETOR.Logo.Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        #region Kaydı Getirme

        public System.Collections.Generic.List<LG_FFF_EMUHACC> Bul(MuhasebeHesabiFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            SOLRETOR.Logo.Core.Sql.QueryBuilder.IWhereable query = Select()
                .From<LG_FFF_EMUHACC>()
                .Where(filtre);

            // Ordering is optional: a null, empty or whitespace Sirala leaves the query without
            // ORDER BY; otherwise the text is passed to OrderBy unchanged.
            if (!string.IsNullOrWhiteSpace(filtre.Sirala))
                query.OrderBy(filtre.Sirala);

            return query.ToList<LG_FFF_EMUHACC>();
        }

        public System.Collections.Generic.List<Views.MuhasebeHesabi> ViewBul(short donemNo, MuhasebeHesabiFiltre filtre)
        {
            Check.PeriodNo(donemNo, "donemNo");
            Check.NotNull(filtre, "filtre");

            SOLRETOR.Logo.Core.Sql.QueryBuilder.SelectQueryBuilder qb = CreateSelectQueryBuilder();
            // The period is set on the builder before the chain runs, since the join below takes
            // the totals view name from qb.Context.Table.
            qb.UsePeriodNumber(donemNo);
            // Bakiye is SUM(DEBIT) - SUM(CREDIT) over the TOTTYPE = 1 rows of each account; for
            // example, debits of 500 and credits of 200 give a balance of 300. Because it is a
            // left join, accounts with no totals rows still appear, with a null balance. This
            // query has no ORDER BY, so Sirala on the filter is not applied here.
            return qb
                .Select("EMUHACC", "LOGICALREF", "Id")
                .Select("EMUHACC", "ACTIVE", "Aktif")
                .Select("EMUHACC", "CODE", "Kod")
                .Select("EMUHACC", "DEFINITION_", "Unvan")
                .Select("EMUHACC", "SPECODE", "OzelKod")
                .Select("EMUHACC", "SPECODE2", "OzelKod2")
                .Select("EMUHACC", "SPECODE3", "OzelKod3")
                .Select("EMUHACC", "SPECODE4", "OzelKod4")
                .Select("EMUHACC", "SPECODE5", "OzelKod5")
                .Select("EMUHACC", "LEVEL_", "Seviye")
                .Select("EMUHACC", "SUBACCOUNTS", "AltHesaplar")
                .Select("EMUHTOT", "BALANCE", "Bakiye")
                .From<LG_FFF_EMUHACC>("EMUHACC")
                .LeftJoin($"(SELECT ACCOUNTREF, SUM(DEBIT) - SUM(CREDIT) AS BALANCE FROM {qb.Context.Table<LV_FFF_PP_EMUHTOT>()} WHERE TOTTYPE = 1 GROUP BY ACCOUNTREF) EMUHTOT", $"EMUHTOT.ACCOUNTREF = EMUHACC.LOGICALREF")
                .Where(filtre)
                .ToList<Views.MuhasebeHesabi>();
        }

        #endregion

        #region Kaydı Düzenleme

        public void Ekle(LG_FFF_EMUHACC emuhacc)
        {
            Check.NotNull(emuhacc, "emuhacc");

            Insert(emuhacc);
        }

        #endregion

        #region Kaydı Silme

        public LG_FFF_EMUHACC IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, "logicalref");

            return Select()
                .From<LG_FFF_EMUHACC>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_EMUHACC>();
        }

        /// <summary>
        /// The reference check runs before any SQL is sent, and the value returned by the base
        /// Update is passed back to the caller.
        /// </summary>
        public int Guncelle(LG_FFF_EMUHACC emuhacc)
        {
            Check.NotNull(emuhacc, "emuhacc");
            Check.Reference(emuhacc.LOGICALREF, "LOGICALREF");

            return Update(emuhacc);
        }
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, "logicalref");

            // Only the account row itself is removed; no totals or other rows are touched here.
            Database.ExecuteNonQuery($"DELETE FROM {TableName<LG_FFF_EMUHACC>()} WHERE LOGICALREF = {logicalref}");
        }

        #endregion
    }
}
