/*
 * Reads and inserts rows of the LG_FFF_PP_DEFNFLDSTRANV period table, whose rows hold numbered
 * TEXTFLDS and NUMFLDS columns tied to a module, a level and parent/owner references. The lookups
 * build their WHERE clause through KayitKosulu, which puts a MODULENR test in front of the
 * level/reference clause from FisKosulu, and then read one scalar column with Limit(1). Field
 * numbers 1–50 address text columns and 51–100 address numeric columns. A numeric value can be
 * turned into option text through LogoContext.CATEGLISTS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_DEFNFLDSTRANVRepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_DEFNFLDSTRANVRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public void Ekle(LG_FFF_PP_DEFNFLDSTRANV defnfldstranv)
        {
            Check.NotNull(defnfldstranv, nameof(defnfldstranv));
            Insert(defnfldstranv);
        }

        /// <summary>
        /// Reads TEXTFLDS{alanNo} from the first matching row after Check.Range with bounds 1 and
        /// 50, so alanNo 7 reads TEXTFLDS7; a missing row and a DB NULL value both give null.
        /// </summary>
        public string TanimliAlanMetniBul(short modulNo, short seviye, int fisRef, int satirRef, short alanNo)
        {
            Check.Range(alanNo, nameof(alanNo), 1, 50);
            var result = Select($"TEXTFLDS{alanNo}")
                .From<LG_FFF_PP_DEFNFLDSTRANV>()
                .Where(KayitKosulu(modulNo, seviye, fisRef, satirRef))
                .Limit(1)
                .ExecuteScalar();
            return (result == null || result is DBNull) ? null : result.ToString();
        }

        /// <summary>
        /// Option text is looked up only when the numeric value exists, so a missing row or NULL
        /// value returns null without touching CATEGLISTS; the original alanNo (51–100) is passed
        /// on, not the shifted column index.
        /// </summary>
        public string TanimliAlanListeMetniBul(short modulNo, short seviye, int fisRef, int satirRef, short alanNo)
        {
            var deger = TanimliAlanListeDegeriBul(modulNo, seviye, fisRef, satirRef, alanNo);
            return deger == null ? null : LogoContext.CATEGLISTS.SecenekMetniBul(modulNo, alanNo, deger.Value);
        }

        public int? TanimliAlanListeDegeriBul(short modulNo, short seviye, int fisRef, int satirRef, short alanNo)
        {
            Check.Range(alanNo, nameof(alanNo), 51, 100);
            // Field numbers are shifted down by 50 to reach the column: alanNo 51 reads NUMFLDS1
            // and alanNo 100 reads NUMFLDS50.
            var result = Select($"NUMFLDS{alanNo - 50}")
               .From<LG_FFF_PP_DEFNFLDSTRANV>()
               .Where(KayitKosulu(modulNo, seviye, fisRef, satirRef))
               .Limit(1)
               .ExecuteScalar();
            return (result == null || result is DBNull) ? (int?)null : Convert.ToInt32(result);
        }

        /// <summary>
        /// Uses only the level/reference clause with no module test, and returns each MODULENR
        /// once, in ascending order.
        /// </summary>
        public List<short> KayitModulleriniBul(short seviye, int fisRef, int satirRef)
        {
            return Select("MODULENR")
               .From<LG_FFF_PP_DEFNFLDSTRANV>()
               .Where(FisKosulu(seviye, fisRef, satirRef))
               .ToDataTable()
               .Rows
               .Cast<System.Data.DataRow>()
               .Select(x => Convert.ToInt16(x["MODULENR"]))
               .Distinct()
               .OrderBy(x => x)
               .ToList();
        }

        private static string KayitKosulu(short modulNo, short seviye, int fisRef, int satirRef)
        {
            Check.Range(modulNo, nameof(modulNo), 0, short.MaxValue);
            return $"MODULENR = {modulNo} AND {FisKosulu(seviye, fisRef, satirRef)}";
        }

        /// <summary>
        /// At level 0 a row matches when either PARENTREF or OWNERREF equals fisRef, and satirRef
        /// is neither checked nor used. At level 1 both must match, so seviye 1, fisRef 10 and
        /// satirRef 25 give "LEVEL_ = 1 AND PARENTREF = 10 AND OWNERREF = 25".
        /// </summary>
        private static string FisKosulu(short seviye, int fisRef, int satirRef)
        {
            Check.Range(seviye, nameof(seviye), 0, 1);
            Check.Reference(fisRef, nameof(fisRef));
            if (seviye == 0)
                return $"LEVEL_ = 0 AND (PARENTREF = {fisRef} OR OWNERREF = {fisRef})";
            Check.Reference(satirRef, nameof(satirRef));
            return $"LEVEL_ = 1 AND PARENTREF = {fisRef} AND OWNERREF = {satirRef}";
        }
    }
}
