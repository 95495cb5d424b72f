/*
 * Reads and writes LG_FFF_PP_DEMANDLINE period rows and builds the paged TalepFisSatiri view. That
 * view flattens each line together with its header and related card rows into one result row.
 * ViewBul gives every table an alias, so the filter, the join conditions and the ORDER BY can name
 * columns as DEMANDLINE.x, DEMANDFICHE.x and so on. The other methods select, insert, update or
 * delete lines by LOGICALREF or by the header reference DEMANDFICHEREF.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_DEMANDLINERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_DEMANDLINERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        /// <summary>
        /// Check.NotEmpty runs on idler before AddIn turns the list into a LOGICALREF IN condition.
        /// </summary>
        public List<LG_FFF_PP_DEMANDLINE> IdlerIleBul(List<int> idler)
        {
            Check.NotEmpty(idler, nameof(idler));
            return Select()
                .From<LG_FFF_PP_DEMANDLINE>()
                .Where(c => c.AddIn("LOGICALREF", idler))
                .ToList<LG_FFF_PP_DEMANDLINE>();
        }

        /// <summary>
        /// Returns every line whose DEMANDFICHEREF equals fisId; no ordering is set, so the row
        /// order is up to the database.
        /// </summary>
        public List<LG_FFF_PP_DEMANDLINE> FisIdIleBul(int fisId)
        {
            Check.Reference(fisId, nameof(fisId));
            return Select()
                .From<LG_FFF_PP_DEMANDLINE>()
                .Where($"DEMANDFICHEREF = {fisId}")
                .ToList<LG_FFF_PP_DEMANDLINE>();
        }

        /// <summary>
        /// Each Select maps a column of an aliased table to a TalepFisSatiri property name;
        /// string.Empty is given as a fourth argument for the code and name columns of the client,
        /// project, center, item and variant tables.
        /// </summary>
        public SayfaListe<TalepFisSatiri> ViewBul(TalepFisSatiriSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            // Only the header is INNER JOINed, so a line without a matching header row is dropped.
            // Client, project, cost center, item, variant and unit are LEFT JOINs, so lines
            // lacking them still appear. VaryantId is read from VARIANT.LOGICALREF, so it follows
            // the join rather than DEMANDLINE.VARIANTREF. The ORDER BY is alias-qualified because
            // several joined tables have a LOGICALREF column.
            return CreateSelectQueryBuilder()
                .Select("DEMANDLINE", "LOGICALREF", "Id")
                .Select("DEMANDFICHE", "LOGICALREF", "FisId")
                .Select("DEMANDFICHE", "FICHENO", "FisNo")
                .Select("DEMANDFICHE", "DATE_", "Tarih")
                .Select("DEMANDFICHE", "TIME_", "Zaman")
                .Select("DEMANDFICHE", "DOCODE", "BelgeNo")
                .Select("DEMANDFICHE", "SPECODE", "OzelKod")
                .Select("DEMANDFICHE", "STATUS", "Durum")
                .Select("DEMANDLINE", "CLIENTREF", "CariId")
                .Select("CLCARD", "CODE", "CariKod", string.Empty)
                .Select("CLCARD", "DEFINITION_", "CariUnvan", string.Empty)
                .Select("DEMANDLINE", "PROJECTREF", "ProjeId")
                .Select("PROJECT", "CODE", "ProjeKodu", string.Empty)
                .Select("PROJECT", "NAME", "ProjeAciklamasi", string.Empty)
                .Select("DEMANDLINE", "CENTERREF", "MasrafMerkeziId")
                .Select("EMCENTER", "CODE", "MasrafMerkeziKodu", string.Empty)
                .Select("EMCENTER", "DEFINITION_", "MasrafMerkeziAciklamasi", string.Empty)
                .Select("DEMANDLINE", "LINETYPE", "SatirTuru")
                .Select("DEMANDLINE", "ITEMREF", "StokId")
                .Select("ITEMS", "CODE", "Kod", string.Empty)
                .Select("ITEMS", "NAME", "Aciklama", string.Empty)
                .Select("VARIANT", "LOGICALREF", "VaryantId")
                .Select("VARIANT", "CODE", "VaryantKodu", string.Empty)
                .Select("VARIANT", "NAME", "VaryantAciklamasi", string.Empty)
                .Select("DEMANDLINE", "LINENO_", "SatirNo")
                .Select("DEMANDLINE", "UOMREF", "BirimId")
                .Select("UNITSETL", "CODE", "Birim")
                .Select("DEMANDLINE", "AMOUNT", "Miktar")
                .Select("DEMANDLINE", "MEETAMNT", "KarsilananMiktar")
                .Select("DEMANDLINE", "CANCAMOUNT", "IptalEdilenMiktar")
                .Select("DEMANDLINE", "UINFO1", "Carpan1")
                .Select("DEMANDLINE", "UINFO2", "Carpan2")
                .Select("DEMANDLINE", "STATUS", "SatirDurumu")
                .Select("DEMANDLINE", "PRICE", "BirimFiyat")
                .Select("DEMANDLINE", "LINEEXP", "SatirAciklamasi")
                .Select("DEMANDLINE", "SPECODE", "HareketOzelKodu")
                .From<LG_FFF_PP_DEMANDLINE>("DEMANDLINE")
                .InnerJoin<LG_FFF_PP_DEMANDFICHE>("DEMANDFICHE", "DEMANDFICHE.LOGICALREF = DEMANDLINE.DEMANDFICHEREF")
                .LeftJoin<LG_FFF_CLCARD>("CLCARD", "CLCARD.LOGICALREF = DEMANDLINE.CLIENTREF")
                .LeftJoin<LG_FFF_PROJECT>("PROJECT", "PROJECT.LOGICALREF = DEMANDLINE.PROJECTREF")
                .LeftJoin<LG_FFF_EMCENTER>("EMCENTER", "EMCENTER.LOGICALREF = DEMANDLINE.CENTERREF")
                .LeftJoin<LG_FFF_ITEMS>("ITEMS", "ITEMS.LOGICALREF = DEMANDLINE.ITEMREF")
                .LeftJoin<LG_FFF_VARIANT>("VARIANT", "VARIANT.LOGICALREF = DEMANDLINE.VARIANTREF")
                .LeftJoin<LG_FFF_UNITSETL>("UNITSETL", "UNITSETL.LOGICALREF = DEMANDLINE.UOMREF")
                .Where(filtre)
                .OrderBy("DEMANDLINE.LOGICALREF")
                .ToPaginatedList<TalepFisSatiri>(filtre);
        }

        public void Ekle(LG_FFF_PP_DEMANDLINE demandline)
        {
            Check.NotNull(demandline, nameof(demandline));
            Insert(demandline);
        }

        /// <summary>
        /// LOGICALREF must pass Check.Reference because the update targets that row.
        /// </summary>
        public void Guncelle(LG_FFF_PP_DEMANDLINE demandline)
        {
            Check.NotNull(demandline, nameof(demandline));
            Check.Reference(demandline.LOGICALREF, nameof(demandline.LOGICALREF));
            Update(demandline);
        }

        /// <summary>
        /// Deletes one line by LOGICALREF; the header and sibling lines stay as they are.
        /// </summary>
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            var sql = $"DELETE FROM {TableName<LG_FFF_PP_DEMANDLINE>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(sql);
        }
    }
}
