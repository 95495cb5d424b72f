using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Filter for special-code definitions; every property is an exact match, and unset ones are
    /// skipped.
    /// </summary>
    public class OzelKodFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: CODETYPE /> 1 (Özel Kod) /> 2 (Sabit Özel Kod)
        /// </summary>
        public SPECODES_CODETYPE? KodTuru { get; set; }

        /// <summary>
        /// Keys: SPECODETYPE
        /// </summary>
        public short? OzelKodTuru { get; set; }

        /// <summary>
        /// Keys: SPETYP1
        /// </summary>
        public bool? OzelKod1 { get; set; }

        /// <summary>
        /// Keys: SPETYP2
        /// </summary>
        public bool? OzelKod2 { get; set; }

        /// <summary>
        /// Keys: SPETYP3
        /// </summary>
        public bool? OzelKod3 { get; set; }

        /// <summary>
        /// Keys: SPETYP4
        /// </summary>
        public bool? OzelKod4 { get; set; }

        /// <summary>
        /// Keys: SPETYP5
        /// </summary>
        public bool? OzelKod5 { get; set; }

        #endregion

        #region Methods

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // CODETYPE separates special codes (1) from fixed special codes (2).
            builder.AddEqual("CODETYPE", KodTuru);

            builder.AddEqual("SPECODETYPE", OzelKodTuru);

            // SPETYP1 to SPETYP5 are matched as booleans; a null property leaves the flag
            // unchecked.
            builder.AddEqual("SPETYP1", OzelKod1);

            builder.AddEqual("SPETYP2", OzelKod2);

            builder.AddEqual("SPETYP3", OzelKod3);

            builder.AddEqual("SPETYP4", OzelKod4);

            builder.AddEqual("SPETYP5", OzelKod5);
        }

        #endregion
    }
}
