/*
 * Turns stock fiche search criteria into SQL conditions on the STFICHE alias, through the
 * SqlConditionBuilder passed to ApplyFilters. Direct column criteria go through the builder's
 * typed helpers. CariKod, CariUnvan, OzelKod, ProjeKodu and IadeEdildi are written as raw
 * condition text, using subqueries on tables whose names come from the QueryContext. The query
 * that applies this filter must expose the fiche table under the STFICHE alias.
 */
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Filters
{
    public class StokFisiFiltre : IQueryFilter
    {
        public string FisNo { get; set; }
        public DateTime? TarihIlk { get; set; }
        public DateTime? TarihSon { get; set; }
        public List<STFICHE_TRCODE> Turler { get; set; }
        public List<int> Idler { get; set; }
        public int? CariId { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public short? AmbarNo { get; set; }
        public string OzelKod { get; set; }
        public int? ProjeId { get; set; }
        public string ProjeKodu { get; set; }
        public int? SatisElemaniId { get; set; }
        public bool? IadeEdildi { get; set; }
        public bool? IptalEdildi { get; set; }
        public List<string> Guidler { get; set; }

        public StokFisiFiltre()
        {
            Idler = new List<int>();
            Turler = new List<STFICHE_TRCODE>();
            Guidler = new List<string>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("STFICHE.LOGICALREF", Idler);
            builder.AddIn("STFICHE.GUID", Guidler);
            builder.AddLike("STFICHE.FICHENO", FisNo);
            builder.AddMin("STFICHE.DATE_", "STFICHE.FTIME", TarihIlk);
            builder.AddMax("STFICHE.DATE_", "STFICHE.FTIME", TarihSon);
            builder.AddIn("STFICHE.TRCODE", Turler.Cast<short>());

            builder.AddId("STFICHE.CLIENTREF", CariId);
            builder.AddEqual("STFICHE.SOURCEINDEX", AmbarNo);
            builder.AddId("STFICHE.PROJECTREF", ProjeId);
            builder.AddId("STFICHE.SALESMANREF", SatisElemaniId);
            builder.AddEqual("STFICHE.CANCELLED", IptalEdildi);

            // One ParameterHelper serves all four LIKE escapes below.
            var p = new ParameterHelper();

            // Blank or whitespace-only text adds no condition. Each value is escaped with
            // EscapeLikeString and then placed inside single quotes in the SQL text, not passed as
            // a parameter, so the escape call must stay in front of every such interpolation.
            if (!string.IsNullOrWhiteSpace(CariKod))
            {
                var cariKod = p.EscapeLikeString(CariKod);
                // Matches the fiche's CLIENTREF against card LOGICALREFs whose CODE fits the
                // pattern; CariUnvan below does the same on DEFINITION_.
                builder.Add($"STFICHE.CLIENTREF IN (SELECT LOGICALREF FROM {context.Table<LG_FFF_CLCARD>()} WHERE CODE LIKE '{cariKod}')");
            }

            if (!string.IsNullOrWhiteSpace(CariUnvan))
            {
                var cariUnvan = p.EscapeLikeString(CariUnvan);
                builder.Add($"STFICHE.CLIENTREF IN (SELECT LOGICALREF FROM {context.Table<LG_FFF_CLCARD>()} WHERE DEFINITION_ LIKE '{cariUnvan}')");
            }
            if (!string.IsNullOrWhiteSpace(OzelKod))
            {
                var ozelKod = p.EscapeLikeString(OzelKod);
                builder.Add($"STFICHE.SPECODE LIKE '{ozelKod}'");
            }
            if (!string.IsNullOrWhiteSpace(ProjeKodu))
            {
                var projeKodu = p.EscapeLikeString(ProjeKodu);
                builder.Add($"STFICHE.PROJECTREF IN (SELECT LOGICALREF FROM {context.Table<LG_FFF_PROJECT>()} WHERE CODE LIKE '{projeKodu}')");
            }
            // A fiche matches true when at least one of its STLINE rows is named by some row's
            // SOURCELINK. The false branch keeps fiches with at least one line that no row names,
            // so a fiche with both kinds of line matches either setting. Null adds nothing.
            if (IadeEdildi == true)
            {
                builder.Add($"STFICHE.LOGICALREF IN (SELECT STFICHEREF FROM {context.Table<LG_FFF_PP_STLINE>()} WHERE LOGICALREF IN (SELECT SOURCELINK FROM {context.Table<LG_FFF_PP_STLINE>()}))");
            }
            else if (IadeEdildi == false)
            {
                builder.Add($"STFICHE.LOGICALREF IN (SELECT STFICHEREF FROM {context.Table<LG_FFF_PP_STLINE>()} WHERE LOGICALREF NOT IN (SELECT SOURCELINK FROM {context.Table<LG_FFF_PP_STLINE>()}))");
            }
        }
    }
}
