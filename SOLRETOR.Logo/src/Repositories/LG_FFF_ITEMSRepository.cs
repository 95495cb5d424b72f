/*
 * Queries and edits the firm's item cards, and builds a paged per-period view of items with their
 * units, stock quantities and first barcode. The list, paged and page-number methods all run the
 * shared select builder with a filter object that supplies both WHERE and ORDER BY. SayfaNoBul
 * uses that same filtering and ordering to work out which page a code falls on. Stock and cost
 * reads query the period totals view for one item and one warehouse. Deleting an item removes its
 * barcode, unit, substitute and price rows in one batch and needs an open transaction.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_{d}_ITEMS stok kartları tablo repository sınıfı
    /// </summary>
    public class LG_FFF_ITEMSRepository : FirmRepositoryBase
    {
        public LG_FFF_ITEMSRepository(SOLRETOR.Logo.Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        #region Kaydı Getirme

        public System.Collections.Generic.List<LG_FFF_ITEMS> Bul(MalzemeFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            return Select()
                .From<LG_FFF_ITEMS>("ITEMS")
                .Where(filtre)
                .OrderBy(filtre)
                .ToList<LG_FFF_ITEMS>();
        }

        public SayfaListe<LG_FFF_ITEMS> Bul(MalzemeSayfaFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            return Select()
                .From<LG_FFF_ITEMS>("ITEMS")
                .Where(filtre)
                .OrderBy(filtre)
                .ToPaginatedList<LG_FFF_ITEMS>(filtre);
        }

        public SayfaListe<SOLRETOR.Logo.Views.Malzeme> ViewBul(short donemNo, MalzemeViewSayfaFiltre filtre)
        {
            Check.PeriodNo(donemNo, "donemNo");
            Check.NotNull(filtre, "filtre");

            // A missing warehouse number becomes -1, the same value the whole-stock join uses, so
            // with no warehouse given AmbarFiiliStokMiktari equals FiiliStokMiktari.
            short ambarNo = filtre.AmbarNo ?? -1;
            SOLRETOR.Logo.Core.Sql.QueryBuilder.SelectQueryBuilder qb = CreateSelectQueryBuilder();
            // The period is set first so that the totals view joined below is read for this
            // period.
            qb.UsePeriodNumber(donemNo);
            // Real stock is ONHAND + TEMPOUT - TEMPIN - RESERVED; for example, 100 on hand, 5 temp
            // out, 3 temp in and 10 reserved give 92. The barcode subquery takes one non-blank
            // barcode, ordered by unit line number, with barcodes that have no unit line placed
            // last by the 32767 default, and then by barcode line. It uses TOP 1 on SQL Server and
            // LIMIT 1 on SQLite. ITEMS.LOGICALREF > 1 leaves out references 1 and below.
            return qb
                .Select("ITEMS", "LOGICALREF", "Id")
                .Select("ITEMS", "ACTIVE", "Aktif")
                .Select("ITEMS", "CARDTYPE", "Tur")
                .Select("ITEMS", "CODE", "Kod")
                .Select("ITEMS", "NAME", "Aciklama")
                .Select("ITEMS", "NAME3", "Aciklama2")
                .Select("ITEMS", "NAME4", "Aciklama3")
                .Select("ITEMS", "TRACKTYPE", "Izleme")
                .Select(null, "CASE WHEN ITEMS.LOCTRACKING = 1 THEN CAST(1 AS bit) ELSE CAST(0 AS bit) END", "StokYeriTakibi")
                .Select("ITEMS", "UNITSETREF", "BirimSetiId")
                .Select("UNITSETL", "LOGICALREF", "AnaBirimId")
                .Select("UNITSETL", "CODE", "AnaBirim")
                .Select("GNTOTST", "ONHAND", "FiiliStokMiktari")
                .Select("GNTOTST", "ONHAND + GNTOTST.TEMPOUT - GNTOTST.TEMPIN - GNTOTST.RESERVED", "GercekStokMiktari")
                .Select("GNTOTST_AMBAR", "ONHAND", "AmbarFiiliStokMiktari")
                .Select("ITEMS", "SPECODE", "OzelKod")
                .Select("ITEMS", "SPECODE2", "OzelKod2")
                .Select("ITEMS", "SPECODE3", "OzelKod3")
                .Select("ITEMS", "SPECODE4", "OzelKod4")
                .Select("ITEMS", "SPECODE5", "OzelKod5")
                .Select("ITEMS", "STGRPCODE", "GrupKodu", string.Empty)
                .Select(null, "CASE WHEN ITEMS.CANCONFIGURE = 1 THEN CAST(1 AS bit) ELSE CAST(0 AS bit) END", "Varyantli")
                .Select(null, $@"(SELECT {(Database.DatabaseEngine == SOLRETOR.Logo.Core.Sql.DatabaseEngine.SqlServer ? "TOP 1 " : string.Empty)}UNITBARCODE.BARCODE
                    FROM {TableName<LG_FFF_UNITBARCODE>()} UNITBARCODE
                    LEFT JOIN {TableName<LG_FFF_UNITSETL>()} BARKOD_UNITSETL ON BARKOD_UNITSETL.LOGICALREF = UNITBARCODE.UNITLINEREF
                    WHERE UNITBARCODE.ITEMREF = ITEMS.LOGICALREF AND LTRIM(RTRIM(UNITBARCODE.BARCODE)) <> ''
                    ORDER BY COALESCE(BARKOD_UNITSETL.LINENR, 32767), UNITBARCODE.LINENR{(Database.DatabaseEngine == SOLRETOR.Logo.Core.Sql.DatabaseEngine.SQLite ? " LIMIT 1" : string.Empty)})", "IlkBarkod", string.Empty)
                .From<LG_FFF_ITEMS>("ITEMS")
                .LeftJoin<LG_FFF_UNITSETL>("UNITSETL", "UNITSETL.UNITSETREF = ITEMS.UNITSETREF AND UNITSETL.MAINUNIT = 1")
                .LeftJoin<LV_FFF_PP_GNTOTST>("GNTOTST", "GNTOTST.STOCKREF = ITEMS.LOGICALREF AND GNTOTST.INVENNO = -1")
                .LeftJoin<LV_FFF_PP_GNTOTST>("GNTOTST_AMBAR", $"GNTOTST_AMBAR.STOCKREF = ITEMS.LOGICALREF AND GNTOTST_AMBAR.INVENNO = {ambarNo}")
                .Where("ITEMS.LOGICALREF > 1")
                .Where(filtre)
                .OrderBy(filtre)
                .ToPaginatedList<SOLRETOR.Logo.Views.Malzeme>(filtre);
        }

        public int SayfaNoBul(MalzemeSayfaFiltre filtre, string kod)
        {
            Check.NotNull(filtre, "filtre");
            Check.NotNull(kod, "kod");

            var rowNumber = CreateSelectQueryBuilder()
                .Select("ITEMS", "CODE", "Kod")
                .From<LG_FFF_ITEMS>("ITEMS")
                .Where(filtre)
                .OrderBy(filtre)
                .RowNumber("Kod = '" + ParameterHelper.EscapeString(kod) + "'");

            // A code that is not found under this filter yields page 0.
            if (rowNumber <= 0)
                return 0;

            // A SatirLimiti of zero or less falls back to 50 rows per page.
            int pageSize = filtre.SatirLimiti > 0 ? filtre.SatirLimiti : 50;

            // Pages are counted from 1: row 51 with 50 rows per page gives (50 / 50) + 1 = 2, and
            // row 50 gives (49 / 50) + 1 = 1.
            return ((rowNumber - 1) / pageSize) + 1;
        }

        public LG_FFF_ITEMS IdIleBul(int id)
        {
            Check.Reference(id, "id");

            // Reuses the filtered Bul path with a one-element Idler list and takes the first
            // match, or null when there is none.
            return Bul(new MalzemeFiltre { Idler = new System.Collections.Generic.List<int> { id } }).FirstOrDefault();
        }

        public LG_FFF_ITEMS KodIleBul(string kod)
        {
            Check.NotNull(kod, "kod");

            // The code is escaped before it is placed inside the quoted SQL literal below.
            string kodEscape = ParameterHelper.EscapeString(kod);

            return Select()
                .From<LG_FFF_ITEMS>()
                .Where($"CODE = '{kodEscape}'")
                .FirstOrDefault<LG_FFF_ITEMS>();
        }

        /// <summary>
        /// Malzemeye ait stok miktarını döndürür.
        /// Harekete açık stokları göz önüne almaz.
        /// </summary>
        /// <param name="periodNo">Dönem Nosu</param>
        /// <param name="logicalref">Malzeme Id</param>
        /// <param name="ambarNo">-1 döndürülürse varsayılan ambardan okunur.</param>
        public double StokMiktariniAl(short periodNo, int logicalref, short ambarNo = -1)
        {
            Check.Reference(logicalref, "logicalref");
            Check.PeriodNo(periodNo, "periodNo");

            // Reads ONHAND for one item and one INVENNO in the given period's totals view; when no
            // row matches, the scalar is null and 0 is returned.
            object miktar = CreateSelectQueryBuilder()
                .UsePeriodNumber(periodNo)
                .Select("ONHAND")
                .From<LV_FFF_PP_GNTOTST>()
                .Where($"STOCKREF = {logicalref}")
                .Where($"INVENNO = {ambarNo}")
                .ExecuteScalar();

            if (miktar != null)
                return (double)miktar;
            return 0.0d;
        }


        /// <summary>
        /// Malzemeye ait ortalama maliyet değerini döndürür.
        /// </summary>
        /// <param name="periodNo">Dönem Nosu</param>
        /// <param name="logicalref">Malzeme Id</param>
        /// <param name="ambarNo">-1 döndürülürse varsayılan ambardan okunur.</param>
        public double OrtalamaMaliyetAl(short periodNo, int logicalref, short ambarNo = -1)
        {
            Check.Reference(logicalref, "logicalref");
            Check.PeriodNo(periodNo, "periodNo");

            // Same lookup as StokMiktariniAl, but it reads AVGVALUE instead of ONHAND.
            object miktar = CreateSelectQueryBuilder()
                .UsePeriodNumber(periodNo)
                .Select("AVGVALUE")
                .From<LV_FFF_PP_GNTOTST>()
                .Where($"STOCKREF = {logicalref}")
                .Where($"INVENNO = {ambarNo}")
                .ExecuteScalar();

            if (miktar != null)
                return (double)miktar;
            return 0.0d;
        }

        #endregion

        #region Kaydı Düzenleme

        public void Ekle(LG_FFF_ITEMS items)
        {
            Check.NotNull(items, "items");

            Insert(items);
        }

        public void Guncelle(LG_FFF_ITEMS items)
        {
            Check.NotNull(items, "items");
            // An update is refused unless the item's LOGICALREF passes the reference check, since
            // that value picks the row to change.
            Check.Reference(items.LOGICALREF, "LOGICALREF");

            Update(items);
        }

        #endregion

        #region Kaydı Silme

        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, "logicalref");

            // Deletion is refused outside a transaction because the batch below runs several
            // DELETE statements, and a caller's rollback can then undo a partial failure.
            if (!Database.HasTransaction)
                throw new InvalidOperationException("Transaction olmadan kayıt silinemez");

            // Child rows go first: barcodes, unit assignments, substitute links where the item is
            // either the main item or the substitute, and price list rows with PTYPE 1 or 2. The
            // item card itself is deleted last.
            string sql = $@"
DELETE FROM {TableName<LG_FFF_UNITBARCODE>()} WHERE ITEMREF = {logicalref};
DELETE FROM {TableName<LG_FFF_ITMUNITA>()} WHERE ITEMREF = {logicalref};
DELETE FROM {TableName<LG_FFF_ITEMSUBS>()} WHERE MAINITEMREF = {logicalref} OR SUBITEMREF = {logicalref};
DELETE FROM {TableName<LG_FFF_PRCLIST>()} WHERE CARDREF = {logicalref} AND PTYPE IN ({(short)1}, {(short)2});
DELETE FROM {TableName<LG_FFF_ITEMS>()} WHERE LOGICALREF = {logicalref};";
            Database.ExecuteNonQuery(sql);
        }

        #endregion
    }
}
