/*
 * Builds two WHERE conditions: LOGICALREF from the Idler list through AddIn, and ITEMREF from
 * MalzemeId through AddEqual. The constructor sets Idler to an empty list.
 */
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Filters
{
    public class SeriLotFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: ITEMREF
        /// </summary>
        public int? MalzemeId { get; set; }

        /// <summary>
        /// Keys: LOGICALREF
        /// </summary>
        public List<int> Idler { get; set; }

        #endregion

        #region Methods

        public SeriLotFiltre()
        {
            Idler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);

            builder.AddEqual("ITEMREF", MalzemeId);
        }

        #endregion
    }
}
