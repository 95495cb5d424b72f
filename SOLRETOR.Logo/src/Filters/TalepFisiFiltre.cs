/*
 * Turns demand fiche search criteria into SQL conditions on the DEMANDFICHE alias only, so the
 * applying query needs no further joins. ProjeKodu is resolved through a subquery on the project
 * table, whose name comes from the QueryContext.
 */
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    public class TalepFisiFiltre : IQueryFilter
    {
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
        public string BelgeNo { get; set; }
        public string OzelKod { get; set; }
        public short? Durum { get; set; }
        public int? ProjeId { get; set; }
        public string ProjeKodu { get; set; }
        public string FisNo { get; set; }
        public List<string> Guidler { get; set; }
        public List<int> Idler { get; set; }

        public TalepFisiFiltre()
        {
            Guidler = new List<string>();
            Idler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            builder.AddIn("DEMANDFICHE.GUID", Guidler);
            builder.AddIn("DEMANDFICHE.LOGICALREF", Idler);
            builder.AddMin("DEMANDFICHE.DATE_", BaslangicTarihi);
            builder.AddMax("DEMANDFICHE.DATE_", BitisTarihi);
            builder.AddLike("DEMANDFICHE.FICHENO", FisNo);
            builder.AddLike("DEMANDFICHE.DOCODE", BelgeNo);
            builder.AddLike("DEMANDFICHE.SPECODE", OzelKod);
            builder.AddEqual("DEMANDFICHE.STATUS", Durum);

            builder.AddEqual("DEMANDFICHE.PROJECTREF", ProjeId);

            // Blank text adds nothing, and only in this case is a ParameterHelper built. The
            // escaped code is inlined between single quotes, so keep the EscapeLikeString call.
            // ProjeId above narrows the same PROJECTREF column.
            if (!string.IsNullOrWhiteSpace(ProjeKodu))
            {
                var p = new ParameterHelper();
                var projeKodu = p.EscapeLikeString(ProjeKodu);
                builder.Add($"DEMANDFICHE.PROJECTREF IN (SELECT LOGICALREF FROM {context.Table<LG_FFF_PROJECT>()} WHERE CODE LIKE '{projeKodu}')");
            }
        }
    }
}
