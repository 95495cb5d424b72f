/*
 * Accesses LG_FFF_PP_SLTRANS rows: lookups by filter, LOGICALREF, STFICHEREF or SLREF through the
 * base builder, a net quantity computed in SQL, and insert, update and delete.
 * LG_FFF_PP_STFICHERepository.Sil reaches this class through PeriodContext.SLTRANS, calling
 * StokFisiIdIleBul and then Sil for each returned row.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_SLTRANSRepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_SLTRANSRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
            
        }

        public List<LG_FFF_PP_SLTRANS> Bul(SeriLotHareketiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_PP_SLTRANS>()
                .Where(filtre)
                .ToList<LG_FFF_PP_SLTRANS>();
        }

        public LG_FFF_PP_SLTRANS IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_PP_SLTRANS>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_PP_SLTRANS>();
        }

        /// <summary>
        /// Matches on STFICHEREF, so the parameter is a document LOGICALREF, not a LOGICALREF of
        /// this table.
        /// </summary>
        public List<LG_FFF_PP_SLTRANS> StokFisiIdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_PP_SLTRANS>()
                .Where($"STFICHEREF = {logicalref}")
                .ToList<LG_FFF_PP_SLTRANS>();
        }

        public List<LG_FFF_PP_SLTRANS> SeriLotIdIleBul(int slref)
        {
            Check.Reference(slref, nameof(slref));

            return Select()
                .From<LG_FFF_PP_SLTRANS>()
                .Where($"SLREF = {slref}")
                .ToList<LG_FFF_PP_SLTRANS>();
        }

        /// <summary>
        /// MAINAMOUNT is added when IOCODE is 1 or 2 and subtracted for any other IOCODE. Example:
        /// a row with IOCODE 1 and 5, plus a row with IOCODE 4 and 2, gives 3. SUM over no rows
        /// yields NULL, which arrives as DBNull and is returned as 0. Any other value is unboxed as
        /// double, so the column must come back as a double. This uses MAINAMOUNT, while the
        /// LG_FFF_PP_SERILOTN views sum REMAMOUNT.
        /// </summary>
        public double KalanMiktarBul(int seriLotId)
        {
            string query = $@"
SELECT SUM(CASE WHEN IOCODE IN (1,2) THEN MAINAMOUNT ELSE -MAINAMOUNT END) AS TOTALNET
FROM {TableName<LG_FFF_PP_SLTRANS>()}
WHERE SLREF = {seriLotId}";
            var toplam = Database.ExecuteScalar(query, null);
            if (toplam is DBNull)
            {
                return 0;
            }

            return (double)toplam;
        }

        public void Ekle(LG_FFF_PP_SLTRANS sltrans)
        {
            Check.NotNull(sltrans, nameof(sltrans));

            Insert(sltrans);
        }

        public int Guncelle(LG_FFF_PP_SLTRANS sltrans)
        {
            Check.NotNull(sltrans, nameof(sltrans));
            Check.Reference(sltrans.LOGICALREF, nameof(sltrans.LOGICALREF));

            return Update(sltrans);
        }

        /// <summary>
        /// Two separate statements run in order: the row is first marked CANCELLED = 1 and then
        /// deleted. If the delete fails, the row is left marked as cancelled.
        /// </summary>
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            string updateQuery = $"UPDATE {TableName<LG_FFF_PP_SLTRANS>()} SET CANCELLED = 1 WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(updateQuery, null);

            string deleteQuery = $"DELETE FROM {TableName<LG_FFF_PP_SLTRANS>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(deleteQuery, null);
        }
    }
}
