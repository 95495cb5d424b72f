/*
 * Turns demand line search criteria into SQL conditions through SqlConditionBuilder, naming the
 * aliases DEMANDFICHE, DEMANDLINE, CLCARD, PROJECT and ITEMS directly. The query that applies it
 * must join all five under these names, because nothing here builds a subquery and the
 * QueryContext argument goes unused. Fiche-level criteria go to DEMANDFICHE, and the rest go to
 * the line and its joined card, project and item.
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
    public class TalepFisSatiriFiltre : IQueryFilter
    {
        public DateTime? BaslangicTarihi { get; set; }
        public DateTime? BitisTarihi { get; set; }
        //Talep Fişi Bilgileri
        public string FisNo { get; set; }
        public string BelgeNo { get; set; }
        public string OzelKod { get; set; }
        public short? Durum { get; set; }

        //Cari Kart Bilgileri
        public int? CariId { get; set; }
        public List<int> CariIdler { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }

        //Proje Bilgileri
        public int? ProjeId { get; set; }
        public string ProjeKodu { get; set; }

        //Masraf Merkezi Bilgisi
        public int? MasrafMerkeziId { get; set; }

        //Malzeme Bilgileri
        public int? MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public List<int> MalzemeIdleri { get; set; }
        public List<DEMANDFICHE_STATUS> SatirDurumlari { get; set; }

        public TalepFisSatiriFiltre()
        {
            CariIdler = new List<int>();
            MalzemeIdleri = new List<int>();
            SatirDurumlari = new List<DEMANDFICHE_STATUS>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // Only the DATE_ column is passed here, with no time column, unlike StokFisiFiltre.
            builder.AddMin("DEMANDFICHE.DATE_", BaslangicTarihi);
            builder.AddMax("DEMANDFICHE.DATE_", BitisTarihi);

            builder.AddLike("DEMANDFICHE.FICHENO", FisNo);
            builder.AddLike("DEMANDFICHE.DOCODE", BelgeNo);
            builder.AddLike("DEMANDFICHE.SPECODE", OzelKod);
            builder.AddEqual("DEMANDFICHE.STATUS", Durum);

            // CariId and CariIdler both constrain DEMANDLINE.CLIENTREF, as MalzemeId and
            // MalzemeIdleri both constrain ITEMREF below; when both are set, both go to the
            // builder.
            builder.AddId("DEMANDLINE.CLIENTREF", CariId);
            builder.AddIn("DEMANDLINE.CLIENTREF", CariIdler);
            builder.AddLike("CLCARD.CODE", CariKod);
            builder.AddLike("CLCARD.DEFINITION_", CariUnvan);

            builder.AddEqual("DEMANDLINE.PROJECTREF", ProjeId);
            builder.AddLike("PROJECT.CODE", ProjeKodu);

            builder.AddEqual("DEMANDLINE.CENTERREF", MasrafMerkeziId);

            builder.AddId("DEMANDLINE.ITEMREF", MalzemeId);
            builder.AddIn("DEMANDLINE.ITEMREF", MalzemeIdleri);
            // SatirDurumlari filters each line's own STATUS as short values, while Durum above
            // filters the fiche's STATUS.
            builder.AddIn("DEMANDLINE.STATUS", SatirDurumlari.Cast<short>());
            builder.AddLike("ITEMS.CODE", MalzemeKodu);
            builder.AddLike("ITEMS.NAME", MalzemeAciklamasi);
        }
    }
}
