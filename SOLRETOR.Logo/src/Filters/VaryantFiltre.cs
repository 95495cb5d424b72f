using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Builds the conditions for variant queries. The column names have no table prefix, so the
    /// query must make ITEMREF, CODE and NAME unambiguous.
    /// </summary>
    public class VaryantFiltre : IQueryFilter
    {
        /// <summary>
        /// Varyanta ait oldugu malzeme (ITEMREF)
        /// </summary>
        public List<int> MalzemeIdler { get; set; }

        /// <summary>
        /// Malzemenin programda geçen varyant kod alanı ile eşleşen kısım araması için kullanılır (CODE)
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Malzemenin programda geçen varyant isim alanı ile eşleşen kısım araması için kullanılır (NAME)
        /// </summary>
        public string Aciklama { get; set; }

        public VaryantFiltre()
        {
            MalzemeIdler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("ITEMREF", MalzemeIdler);
            builder.AddLike("CODE", Kod);
            builder.AddLike("NAME", Aciklama);
        }
    }
}
