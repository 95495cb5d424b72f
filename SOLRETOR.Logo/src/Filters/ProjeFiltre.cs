/*
 * Turns filter properties into WHERE conditions and one ORDER BY column for rows under the PROJECT
 * alias. Lists and text fields go through SqlConditionBuilder helpers. The four date bounds are
 * formatted with DateTimeToString and written as literal comparisons through builder.Add.
 * ApplySorting pairs the column from GetSortExpression with a direction from SiralamaYonu. Neither
 * method changes the properties, so they can be called in either order.
 */
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Core.Sql;
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    public class ProjeFiltre : IQueryFilter, ISortableFilter
    {
        #region Properties

        /// <summary>
        /// Keys: LOGICALREF
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Keys: CODE
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Keys: NAME
        /// </summary>
        public string Aciklama { get; set; }

        /// <summary>
        /// Keys: SPECODE (ÖZELKOD1)
        /// </summary>
        public string OzelKod { get; set; }

        /// <summary>
        /// Keys: SPECODE2
        /// </summary>
        public string OzelKod2 { get; set; }

        /// <summary>
        /// Keys: SPECODE3
        /// </summary>
        public string OzelKod3 { get; set; }

        /// <summary>
        /// Keys: SPECODE4
        /// </summary>
        public string OzelKod4 { get; set; }

        /// <summary>
        /// Keys: SPECODE5
        /// </summary>
        public string OzelKod5 { get; set; }

        /// <summary>
        /// Keys: ACTIVE
        /// </summary>
        public bool? Aktif { get; set; }

        /// <summary>
        /// Keys: PRJRESPON
        /// </summary>
        public string ProjeSorumlusu { get; set; }

        /// <summary>
        /// Keys: BEGDATE
        /// </summary>
        public DateTime? BaslangicTarihiIlk { get; set; }

        /// <summary>
        /// Keys: BEGDATE
        /// </summary>
        public DateTime? BaslangicTarihiSon { get; set; }

        /// <summary>
        /// Keys: ENDDATE
        /// </summary>
        public DateTime? BitisTarihiIlk { get; set; }

        /// <summary>
        /// Keys: ENDDATE
        /// </summary>
        public DateTime? BitisTarihiSon { get; set; }

        /// <summary>
        /// Keys: Yok
        /// </summary>
        public ProjeSiralamaAlani? Sirala { get; set; }

        /// <summary>
        /// Keys: Yok
        /// </summary>
        public SiralamaYonu? SiralamaYonu { get; set; }

        #endregion

        #region Methods

        public ProjeFiltre()
        {
            // Only Idler is created here; the other properties stay null until set.
            Idler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);

            builder.AddLike("CODE", Kod);

            // NAME and PRJRESPON are the two columns passed with allowCommas: true.
            builder.AddLike("NAME", Aciklama, allowCommas: true);

            builder.AddLike("SPECODE", OzelKod);

            builder.AddLike("SPECODE2", OzelKod2);

            builder.AddLike("SPECODE3", OzelKod3);

            builder.AddLike("SPECODE4", OzelKod4);

            builder.AddLike("SPECODE5", OzelKod5);

            builder.AddEqualInvert("ACTIVE", Aktif);

            builder.AddLike("PRJRESPON", ProjeSorumlusu, allowCommas: true);

            #region Başlangıç Tarihi

            // Each bound is inclusive and independent of the other: setting only
            // BaslangicTarihiIlk adds BEGDATE >= 'value', and setting both adds two conditions.
            if (BaslangicTarihiIlk.HasValue)
            {
                // The single quotes around the formatted date are added here, not by
                // DateTimeToString.
                string paramTarih = builder.DateTimeToString(BaslangicTarihiIlk.Value);

                builder.Add("BEGDATE >= '" + paramTarih + "'");
            }

            if (BaslangicTarihiSon.HasValue)
            {
                string paramTarih = builder.DateTimeToString(BaslangicTarihiSon.Value);

                builder.Add("BEGDATE <= '" + paramTarih + "'");
            }

            #endregion

            #region Bitiş Tarihi

            // The ENDDATE bounds follow the same pattern and are independent of the BEGDATE ones.
            if (BitisTarihiIlk.HasValue)
            {
                string paramTarih = builder.DateTimeToString(BitisTarihiIlk.Value);

                builder.Add("ENDDATE >= '" + paramTarih + "'");
            }

            if (BitisTarihiSon.HasValue)
            {
                string paramTarih = builder.DateTimeToString(BitisTarihiSon.Value);

                builder.Add("ENDDATE <= '" + paramTarih + "'");
            }

            #endregion
        }

        public void ApplySorting(IOrderable query)
        {
            string column = GetSortExpression();

            // A null SiralamaYonu becomes the enum's default value; only a value equal to Azalan
            // sorts descending, and anything else sorts ascending.
            if (SiralamaYonu.GetValueOrDefault() == Filters.SiralamaYonu.Azalan)
            {
                query.OrderByDescending(column);
            }
            else
            {
                query.OrderBy(column);
            }
        }

        /// <summary>
        /// Returns the alias-qualified column for a listed Sirala value. A null Sirala or an
        /// unlisted value falls through to PROJECT.CODE.
        /// </summary>
        private string GetSortExpression()
        {
            if (Sirala.HasValue)
            {
                switch (Sirala.Value)
                {
                    case ProjeSiralamaAlani.Id:
                        return "PROJECT.LOGICALREF";
                    case ProjeSiralamaAlani.Kod:
                        return "PROJECT.CODE";
                    case ProjeSiralamaAlani.Aciklama:
                        return "PROJECT.NAME";
                }
            }
            
            return "PROJECT.CODE";
        }

        #endregion
    }
}
