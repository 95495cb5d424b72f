/*
 * Reads and writes order slip lines in the ORFLINE table through the inherited query builder and
 * the Insert, Update and Database helpers. ViewBul flattens each line, together with its parent
 * slip, customer, receiving account, shipping address, project, item, brand, unit, variant, line
 * salesman and warehouse stock totals, into one paged SiparisFisSatiri row. The other methods
 * fetch raw LG_FFF_PP_ORFLINE rows by line or by slip reference, or insert, update and delete
 * single lines without touching the parent slip.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Sipariş fişi satırları veri işlemlerini gerçekleştirir
    /// </summary>
    public class LG_FFF_PP_ORFLINERepository : PeriodRepositoryBase
    {
        /// <summary>
        /// <see cref="LG_FFF_PP_ORFLINERepository"/> sınıfını başlatır
        /// </summary>
        public LG_FFF_PP_ORFLINERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        /// <summary>
        /// The customer card is joined twice, as CLCARD for CLIENTREF and as RECVCARD for RECVREF,
        /// so the two aliases must stay distinct. ITEMS and MARK are joined only for line types 0,
        /// 1, 5 and 6, and MARK reaches the brand through ITEMS.MARKREF, so the ITEMS join has to
        /// come before it. GNTOTST matches on both the stock reference and the warehouse, so the
        /// stock figures belong to the line's own warehouse. The salesman comes from the line's
        /// SALESMANREF, not the slip's. Because every join is a left join, a line is kept even when
        /// a linked row is missing.
        /// </summary>
        public SayfaListe<SiparisFisSatiri> ViewBul(SiparisFisSatiriSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // BekleyenMiktar is the quantity still to ship: an AMOUNT of 10 with a SHIPPEDAMOUNT
            // of 4 gives 6. The CLOSED and CANCELLED flags become bits that are 1 only when the
            // column is exactly 1, so any other value reads as false. Stock figures are used only
            // for line types 0, 1 and 5 and are 0 for every other type; real stock is ONHAND +
            // TEMPOUT - TEMPIN - RESERVED, so 100 on hand, 5 out, 10 in and 20 reserved gives 75.
            // Ordering by ORFLINE.LOGICALREF keeps the paging stable.
            return CreateSelectQueryBuilder()
                .Select("ORFLINE", "LOGICALREF", "Id")
                .Select("ORFICHE", "LOGICALREF", "FisId")
                .Select("ORFICHE", "TRCODE", "FisTuru")
                .Select("ORFICHE", "STATUS", "OnayBilgisi")
                .Select("ORFICHE", "FICHENO", "FisNo")
                .Select("ORFICHE", "DATE_", "Tarih")
                .Select("ORFLINE", "DUEDATE", "TerminTarihi")
                .Select("ORFICHE", "TIME_", "Zaman")
                .Select("ORFICHE", "DOCODE", "BelgeNo")
                .Select("ORFICHE", "SPECODE", "OzelKod")
                .Select("ORFICHE", "CLIENTREF", "CariId")
                .Select("CLCARD", "CODE", "CariKod", string.Empty)
                .Select("CLCARD", "DEFINITION_", "CariUnvan", string.Empty)
                .Select("ORFICHE", "SHIPINFOREF", "SevkiyatAdresiId")
                .Select("SHIPINFO", "CODE", "SevkiyatAdresiKod", string.Empty)
                .Select("SHIPINFO", "NAME", "SevkiyatAdresiAciklama", string.Empty)
                .Select("ORFICHE", "RECVREF", "SevkiyatHesabiId")
                .Select("RECVCARD", "CODE", "SevkiyatHesabiKod", string.Empty)
                .Select("RECVCARD", "DEFINITION_", "SevkiyatHesabiUnvan", string.Empty)
                .Select(null, "CASE WHEN ORFICHE.SHIPINFOREF = 0 THEN CLCARD.CITY ELSE SHIPINFO.CITY END", "Il", string.Empty)
                .Select(null, "CASE WHEN ORFICHE.SHIPINFOREF = 0 THEN CLCARD.TOWN ELSE SHIPINFO.TOWN END", "Ilce", string.Empty)
                .Select("ORFICHE", "CUSTORDNO", "MusteriSiparisNo")
                .Select("ORFICHE", "DOCTRACKINGNR", "DokumanIzlemeNo")
                .Select("ORFICHE", "GENEXP1", "FisAciklamasi1")
                .Select("ORFICHE", "GENEXP2", "FisAciklamasi2")
                .Select("ORFICHE", "GENEXP3", "FisAciklamasi3")
                .Select("ORFICHE", "GENEXP4", "FisAciklamasi4")
                .Select("PROJECT", "CODE", "ProjeKodu", string.Empty)
                .Select("PROJECT", "NAME", "ProjeAciklamasi", string.Empty)
                .Select("ORFLINE", "LINENET", "NetTutar")
                .Select("ORFLINE", "LINETYPE", "SatirTuru")
                .Select("ORFLINE", "STOCKREF", "StokId")
                .Select("ITEMS", "CODE", "MalzemeKodu", string.Empty)
                .Select("ITEMS", "NAME", "MalzemeAciklamasi", string.Empty)
                .Select("ITEMS", "NAME3", "MalzemeAciklamasi2", string.Empty)
                .Select("ITEMS", "NAME4", "MalzemeAciklamasi3", string.Empty)
                .Select("MARK", "CODE", "MalzemeMarkaKodu", string.Empty)
                .Select("ITEMS", "STGRPCODE", "MalzemeGrupKodu", string.Empty)
                .Select("ITEMS", "SPECODE", "MalzemeOzelKod", string.Empty)
                .Select("ITEMS", "SPECODE2", "MalzemeOzelKod2", string.Empty)
                .Select("ITEMS", "SPECODE3", "MalzemeOzelKod3", string.Empty)
                .Select("ITEMS", "SPECODE4", "MalzemeOzelKod4", string.Empty)
                .Select("ITEMS", "SPECODE5", "MalzemeOzelKod5", string.Empty)
                .Select("ORFLINE", "VARIANTREF", "VaryantId")
                .Select("VARIANT", "CODE", "VaryantKodu", string.Empty)
                .Select("VARIANT", "NAME", "VaryantAciklamasi", string.Empty)
                .Select("ORFLINE", "LINENO_", "SatirNo")
                .Select("ORFLINE", "UOMREF", "BirimId")
                .Select("UNITSETL", "CODE", "Birim")
                .Select("ORFLINE", "UINFO1", "Carpan1")
                .Select("ORFLINE", "UINFO2", "Carpan2")
                .Select("ORFLINE", "AMOUNT", "Miktar")
                .Select("ORFLINE", "SHIPPEDAMOUNT", "SevkEdilenMiktar")
                .Select(null, "ORFLINE.AMOUNT - ORFLINE.SHIPPEDAMOUNT", "BekleyenMiktar")
                .Select(null, "CASE WHEN ORFLINE.CLOSED = 1 THEN CAST(1 AS bit) ELSE CAST(0 AS bit) END", "Kapatildi")
                .Select(null, "CASE WHEN ORFLINE.CANCELLED = 1 THEN CAST(1 AS bit) ELSE CAST(0 AS bit) END", "IptalEdildi")
                .Select(null, "CASE WHEN ORFICHE.CANCELLED = 1 THEN CAST(1 AS bit) ELSE CAST(0 AS bit) END", "FisIptalEdildi")
                .Select("ORFLINE", "DEMTRANSREF", "TalepFisSatiriId")
                .Select("ORFLINE", "RESERVEAMOUNT", "RezervEdilenMiktar")
                .Select("ORFLINE", "PRICE", "BirimFiyat")
                .Select("ORFLINE", "VAT", "KdvOrani")
                .Select("ORFLINE", "TOTAL", "ToplamTutar")
                .Select("ORFLINE", "TRCURR", "DovizTuru")
                .Select("ORFLINE", "TRRATE", "DovizKuru")
                .Select("ORFLINE", "DISTDISC", "IndirimTutari")
                .Select("ORFLINE", "VATMATRAH", "KdvMatrahi")
                .Select("ORFLINE", "VATAMNT", "KdvTutari")
                .Select("ORFLINE", "BRANCH", "IsyeriNo")
                .Select("ORFLINE", "SOURCEINDEX", "AmbarNo")
                .Select("ORFLINE", "LINEEXP", "SatirAciklamasi")
                .Select("ORFLINE", "SPECODE", "HareketOzelKodu")
                .Select("ORFLINE", "SPECODE2", "HareketOzelKodu2")
                .Select(null, "CASE WHEN ORFLINE.LINETYPE IN (0, 1, 5) THEN GNTOTST.ONHAND ELSE 0 END", "AmbarFiiliStokMiktari")
                .Select(null, "CASE WHEN ORFLINE.LINETYPE IN (0, 1, 5) THEN GNTOTST.ONHAND + GNTOTST.TEMPOUT - GNTOTST.TEMPIN - GNTOTST.RESERVED ELSE 0 END", "AmbarGercekStokMiktari")
                .Select("SLSMAN", "LOGICALREF", "SatisElemaniId")
                .Select("SLSMAN", "CODE", "SatisElemaniKod", string.Empty)
                .Select("SLSMAN", "DEFINITION_", "SatisElemaniAciklama", string.Empty)
                .From<LG_FFF_PP_ORFLINE>("ORFLINE")
                .LeftJoin<LG_FFF_PP_ORFICHE>("ORFICHE", "ORFICHE.LOGICALREF = ORFLINE.ORDFICHEREF")
                .LeftJoin<LG_FFF_CLCARD>("CLCARD", "CLCARD.LOGICALREF = ORFICHE.CLIENTREF")
                .LeftJoin<LG_FFF_SHIPINFO>("SHIPINFO", "SHIPINFO.LOGICALREF = ORFICHE.SHIPINFOREF")
                .LeftJoin<LG_FFF_CLCARD>("RECVCARD", "RECVCARD.LOGICALREF = ORFICHE.RECVREF")
                .LeftJoin<LG_FFF_PROJECT>("PROJECT", "PROJECT.LOGICALREF = ORFICHE.PROJECTREF")
                .LeftJoin<LG_FFF_ITEMS>("ITEMS", "ORFLINE.LINETYPE IN (0,1,5,6) AND ITEMS.LOGICALREF = ORFLINE.STOCKREF")
                .LeftJoin<LG_FFF_MARK>("MARK", "ORFLINE.LINETYPE IN (0,1,5,6) AND MARK.LOGICALREF = ITEMS.MARKREF")
                .LeftJoin<LG_FFF_UNITSETL>("UNITSETL", "UNITSETL.LOGICALREF = ORFLINE.UOMREF")
                .LeftJoin<LG_FFF_VARIANT>("VARIANT", "VARIANT.LOGICALREF = ORFLINE.VARIANTREF")
                .LeftJoin<LV_FFF_PP_GNTOTST>("GNTOTST", "GNTOTST.STOCKREF = ORFLINE.STOCKREF AND GNTOTST.INVENNO = ORFLINE.SOURCEINDEX")
                .LeftJoin<LG_SLSMAN>("SLSMAN", "SLSMAN.LOGICALREF = ORFLINE.SALESMANREF")
                .Where(filtre)
                .OrderBy("ORFLINE.LOGICALREF")
                .ToPaginatedList<SiparisFisSatiri>(filtre);
        }

        public LG_FFF_PP_ORFLINE IdIleBul(int id)
        {
            Check.Reference(id, nameof(id));

            // Returns the line whose LOGICALREF equals id, taking only the first row.
            return Select().From<LG_FFF_PP_ORFLINE>()
                .Where($"LOGICALREF = {id}")
                .FirstOrDefault<LG_FFF_PP_ORFLINE>();
        }

        public List<LG_FFF_PP_ORFLINE> FisIdIleBul(int fisId)
        {
            Check.Reference(fisId, nameof(fisId));

            // Collects every line whose ORDFICHEREF points at the given slip; no OrderBy is added,
            // so a caller that needs LINENO_ order must sort the result itself.
            return Select().From<LG_FFF_PP_ORFLINE>()
                .Where($"ORDFICHEREF = {fisId}")
                .ToList<LG_FFF_PP_ORFLINE>();
        }
        
        public void Ekle(LG_FFF_PP_ORFLINE orfline)
        {
            Check.NotNull(orfline, nameof(orfline));

            // The ORDFICHEREF that links the line to its slip is not checked here.
            Insert(orfline);
        }
        
        public void Guncelle(LG_FFF_PP_ORFLINE orfline)
        {
            Check.NotNull(orfline, nameof(orfline));
            // The LOGICALREF is checked alongside the object, since it ties the record to an
            // existing ORFLINE row.
            Check.Reference(orfline.LOGICALREF, nameof(orfline.LOGICALREF));

            Update(orfline);
        }

        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            // Deletes only this one line; the parent slip and its totals, such as NETTOTAL, are
            // not recalculated here.
            var sql = $"DELETE FROM {TableName<LG_FFF_PP_ORFLINE>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(sql, null);
        }
    }
}
