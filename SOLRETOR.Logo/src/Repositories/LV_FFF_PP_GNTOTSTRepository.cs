/*
 * Reads per-period stock totals, either as a paged list, as one row for a material and warehouse
 * number, or as a per-warehouse quantity list for the current firm. All three go through the query
 * builder from the base class; the last one joins the firm's warehouse list to the stock rows and
 * maps named columns onto MalzemeAmbarStokMiktari.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// GNTOTST tablosunda gerçekleştirilebilecek veritabanı işlemleri ile ilgili metotları barındırır.
    /// </summary>
    public class LV_FFF_PP_GNTOTSTRepository : PeriodRepositoryBase
    {
        public LV_FFF_PP_GNTOTSTRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        /// <summary>
        /// Filtre nesnesine sayfa bilgilerine göre veritabanından malzeme stoklarını bulup döndürür.
        /// </summary>
        /// <param name="filtre">Filtrenin uygulanacağı nesne.</param>
        public SayfaListe<LV_FFF_PP_GNTOTST> Bul(MalzemeStokSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            // A fixed order by material then warehouse keeps page boundaries the same between
            // calls.
            return Select().From<LV_FFF_PP_GNTOTST>().Where(filtre).OrderBy("STOCKREF, INVENNO").ToPaginatedList<LV_FFF_PP_GNTOTST>(filtre);
        }

        /// <summary>
        /// Verilen malzeme referansı ve ambar numarasına göre malzeme stok bilgisini veritabanından bulup döndürür.
        /// </summary>
        /// <param name="stockref">Malzeme referansı.</param>
        /// <param name="ambarNo">Ambar numarası.</param>
        public LV_FFF_PP_GNTOTST MalzemeIdVeAmbarNoIleBul(int stockref, short ambarNo = -1)
        {
            Check.Reference(stockref, nameof(stockref));
            // If no warehouse number is passed, the query matches INVENNO = -1 literally.
            return Select().From<LV_FFF_PP_GNTOTST>().Where($"STOCKREF = {stockref} AND INVENNO = {ambarNo}").FirstOrDefault<LV_FFF_PP_GNTOTST>();
        }

        public List<MalzemeAmbarStokMiktari> ViewBul(MalzemeAmbarMiktariFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            // Warehouses are the left side of the join, so a warehouse with no stock row still
            // gets a row with null stock columns. Real stock is ONHAND + TEMPOUT - TEMPIN -
            // RESERVED; for example, 10 + 2 - 3 - 1 = 8. Warehouses are limited to the FirmContext
            // firm number before the filter's own conditions are applied.
            return CreateSelectQueryBuilder()
                .Select("GNTOTST", "STOCKREF", nameof(MalzemeAmbarStokMiktari.MalzemeId))
                .Select("WH", "NR", nameof(MalzemeAmbarStokMiktari.AmbarNo))
                .Select("WH", "NAME", nameof(MalzemeAmbarStokMiktari.AmbarAdi))
                .Select("GNTOTST", "ONHAND", nameof(MalzemeAmbarStokMiktari.FiiliStokMiktari))
                .Select(null, "GNTOTST.ONHAND + GNTOTST.TEMPOUT - GNTOTST.TEMPIN - GNTOTST.RESERVED", nameof(MalzemeAmbarStokMiktari.GercekStokMiktari))
                .From<L_CAPIWHOUSE>("WH")
                .LeftJoin<LV_FFF_PP_GNTOTST>("GNTOTST", "GNTOTST.INVENNO = WH.NR")
                .Where($"WH.FIRMNR = {FirmContext.FirmNumber}")
                .Where(filtre)
                .OrderBy("GNTOTST.STOCKREF, WH.NR")
                .ToList<MalzemeAmbarStokMiktari>();
        }
    }
}
