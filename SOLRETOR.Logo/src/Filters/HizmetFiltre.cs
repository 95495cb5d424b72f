using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Hizmet detayı listesi filtre nesnesi
    /// </summary>
    public class HizmetFiltre : IQueryFilter
    {
        /// <summary>
        /// Hizmet detayı id listesi
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Aktiflik durumu (null olduğunda filtre listeye eklenmez)
        /// </summary>
        public bool? Aktif { get; set; }

        /// <summary>
        /// Hizmetlerin kodu
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Hizmetlerin açıklaması
        /// </summary>
        public string Aciklama { get; set; }


        /// <inheritdoc />
        public HizmetFiltre()
        {
            // Starts empty so AddIn never receives null.
            Idler = new List<int>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);
            // ACTIVE is compared with the inverted flag, the same as on customer cards.
            builder.AddEqualInvert("ACTIVE", Aktif);
            builder.AddLike("CODE", Kod, wrapWithPerc: false);
            builder.AddLike("DEFINITION_", Aciklama, wrapWithPerc: false);
            // Rows whose code is the single character ÿ are always left out, whatever the other
            // criteria are.
            builder.AddNotEqual("CODE", "ÿ");
        }
    }
}
