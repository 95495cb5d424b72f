using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Stok sorgusu için filtre nesnesi
    /// </summary>
    public class MalzemeStokFiltre : IQueryFilter
    {
        /// <summary>
        /// Malzeme Idleri
        /// </summary>
        public List<int> MalzemeIdler { get; set; }
        /// <summary>
        /// Son İslem Tarihinden önce (eşit veya küçük) olan malzemeler
        /// </summary>
        public DateTime? MalzemeSonIslemTarihiOnce { get; set; }
        /// <summary>
        /// Son İslem Tarihinden sonra (eşit veya büyük) olan malzemeler
        /// </summary>
        public DateTime? MalzemeSonIslemTarihiSonra { get; set; }
        /// <summary>
        /// Stok sorgusu için filtre nesnesi yapıcı metodu
        /// </summary>
        public MalzemeStokFiltre()
        {
            // MalzemeIdler starts empty rather than null so it can go straight to AddIn.
            MalzemeIdler = new List<int>();
        }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("STOCKREF", MalzemeIdler);
            // Item dates are checked on the item card through a subquery matching STOCKREF to the
            // item's LOGICALREF. A card never modified is judged by its creation date.
            if (MalzemeSonIslemTarihiOnce.HasValue)
            {
                string parametre = builder.DateTimeToString(MalzemeSonIslemTarihiOnce.Value);
                builder.Add("STOCKREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_ITEMS>() + " WHERE (CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE <= '" + parametre + "') OR CAPIBLOCK_MODIFIEDDATE <= '" + parametre + "')");
            }
            // Setting both dates adds two subqueries and so forms an inclusive range; a start
            // later than the end returns nothing.
            if (MalzemeSonIslemTarihiSonra.HasValue)
            {
                string parametre = builder.DateTimeToString(MalzemeSonIslemTarihiSonra.Value);
                builder.Add("STOCKREF IN (SELECT LOGICALREF FROM " + context.Table<LG_FFF_ITEMS>() + " WHERE (CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE >= '" + parametre + "') OR CAPIBLOCK_MODIFIEDDATE >= '" + parametre + "')");
            }
        }
    }
}
