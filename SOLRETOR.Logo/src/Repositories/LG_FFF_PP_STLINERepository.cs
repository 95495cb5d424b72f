/*
 * Reads and writes stock slip line rows through the fluent query builder inherited from
 * PeriodRepositoryBase. The plain lookups select whole LG_FFF_PP_STLINE entities, either by filter
 * or by one reference column. The two ViewBul overloads join each line to its slip or invoice,
 * customer, project, item, variant and unit rows, and map the aliased columns onto StokFisSatiri
 * or FaturaSatiri pages. Each query and write method validates its argument through Check before
 * any SQL is built. Ekle derives the period columns from the line date before inserting, while
 * Guncelle and Sil act on one row identified by LOGICALREF.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_FFF_PP_STLINE tablosu sorguları ve işlemleri
    /// </summary>
    public class LG_FFF_PP_STLINERepository : PeriodRepositoryBase
    {
        /// <summary>
        /// The period context goes to the base together with the logo and firm contexts; this class
        /// keeps no fields of its own.
        /// </summary>
        public LG_FFF_PP_STLINERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {

        }

        /// <summary>
        /// Tüm stok fiş satırlarını getirir
        /// </summary>
        /// <returns></returns>
        public List<LG_FFF_PP_STLINE> Bul(StokFisSatiriFiltre filtre)
        {
            // A null filter is rejected here, before the builder is created or any query text is
            // produced.
            Check.NotNull(filtre, nameof(filtre));

            // Every matching row is returned without paging. Rows are sorted by DATE_ and then
            // FTIME, so lines that share a date come back in time order.
            return
                Select()
                    .From<LG_FFF_PP_STLINE>("STLINE")
                    .Where(filtre)
                    .OrderBy("DATE_, FTIME")
                    .ToList<LG_FFF_PP_STLINE>();
        }

        /// <summary>
        /// Stok fişi satırlarını sayfa sayfa getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public SayfaListe<StokFisSatiri> ViewBul(StokFisSatiriSayfaFiltre filtre)
        {
            // The same filter object is used twice below, once for the WHERE clause and once for
            // the page settings in ToPaginatedList.
            Check.NotNull(filtre, nameof(filtre));

            // Each Select maps an alias and column to the StokFisSatiri property of that name. The
            // fourth argument, string.Empty, is passed only for text columns taken from joined
            // tables. Every join is a LEFT JOIN, so a line with no slip, invoice, customer or
            // project still appears, with those columns unfilled. ITEMS and VARIANT join only when
            // LINETYPE is 0, 1, 5 or 6, so a line with LINETYPE 4 gets no item or variant columns
            // even if STOCKREF is set. Sorting by STLINE.LOGICALREF gives pages a fixed order
            // between calls.
            return
                CreateSelectQueryBuilder()
                    .Select("STLINE", "LOGICALREF", "Id")
                    .Select("STFICHE", "LOGICALREF", "FisId")
                    .Select("STFICHE", "TRCODE", "FisTuru")
                    .Select("STFICHE", "FICHENO", "FisNo")
                    .Select("STFICHE", "DATE_", "Tarih")
                    .Select("STFICHE", "FTIME", "Zaman")
                    .Select("STFICHE", "DOCODE", "BelgeNo")
                    .Select("STFICHE", "SPECODE", "OzelKod")
                    .Select("STFICHE", "CLIENTREF", "CariId")
                    .Select("CLCARD", "CODE", "CariKod", string.Empty)
                    .Select("CLCARD", "DEFINITION_", "CariUnvan", string.Empty)
                    .Select("PROJECT", "CODE", "ProjeKodu", string.Empty)
                    .Select("PROJECT", "NAME", "ProjeAciklamasi", string.Empty)
                    .Select("INVOICE", "LOGICALREF", "FaturaId")
                    .Select("INVOICE", "DATE_", "FaturaTarihi")
                    .Select("INVOICE", "TIME_", "FaturaZamani")
                    .Select("INVOICE", "FICHENO", "FaturaNo", string.Empty)
                     .Select("INVOICE", "DOCODE", "FaturaBelgeNo", string.Empty)
                    .Select("STLINE", "LINENET", "NetTutar")
                    .Select("STLINE", "LINETYPE", "SatirTuru")
                    .Select("STLINE", "STOCKREF", "StokId")
                    .Select("ITEMS", "CODE", "MalzemeKodu", string.Empty)
                    .Select("ITEMS", "NAME", "MalzemeAciklamasi", string.Empty)
                    .Select("ITEMS", "NAME3", "MalzemeAciklamasi2", string.Empty)
                    .Select("ITEMS", "NAME4", "MalzemeAciklamasi3", string.Empty)
                    .Select("VARIANT", "LOGICALREF", "VaryantId")
                    .Select("VARIANT", "CODE", "VaryantKodu", string.Empty)
                    .Select("VARIANT", "NAME", "VaryantAciklamasi", string.Empty)
                    .Select("STLINE", "STFICHELNNO", "StokFisiSatirNo")
                    .Select("STLINE", "INVOICELNNO", "FaturaSatirNo")
                    .Select("STLINE", "UOMREF", "BirimId")
                    .Select("UNITSETL", "CODE", "Birim")
                    .Select("STLINE", "UINFO1", "Carpan1")
                    .Select("STLINE", "UINFO2", "Carpan2")
                    .Select("MAIN_UNITSETL", "LOGICALREF", "AnaBirimId")
                    .Select("MAIN_UNITSETL", "CODE", "AnaBirim")
                    .Select("STLINE", "ORDTRANSREF", "SiparisSatiriId")
                    .Select("STLINE", "AMOUNT", "Miktar")
                    .Select("STLINE", "PRICE", "BirimFiyat")
                    .Select("STLINE", "VAT", "KdvOrani")
                    .Select("STLINE", "TOTAL", "ToplamTutar")
                    .Select("STLINE", "TRCURR", "DovizTuru")
                    .Select("STLINE", "TRRATE", "DovizKuru")
                    .Select("STLINE", "DISTDISC", "IndirimTutari")
                    .Select("STLINE", "VATMATRAH", "KdvMatrahi")
                    .Select("STLINE", "VATAMNT", "KdvTutari")
                    .Select("STLINE", "SOURCEINDEX", "AmbarNo")
                    .Select("STLINE", "LINEEXP", "SatirAciklamasi")
                    .Select("STLINE", "SPECODE", "HareketOzelKodu")
                    .Select("STLINE", "SPECODE2", "HareketOzelKodu2")
                    .From<LG_FFF_PP_STLINE>("STLINE")
                    .LeftJoin<LG_FFF_PP_STFICHE>("STFICHE", "STFICHE.LOGICALREF = STLINE.STFICHEREF")
                    .LeftJoin<LG_FFF_PP_INVOICE>("INVOICE", "INVOICE.LOGICALREF = STLINE.INVOICEREF")
                    .LeftJoin<LG_FFF_CLCARD>("CLCARD", "CLCARD.LOGICALREF = STFICHE.CLIENTREF")                    
                    .LeftJoin<LG_FFF_PROJECT>("PROJECT", "PROJECT.LOGICALREF = STFICHE.PROJECTREF")
                    .LeftJoin<LG_FFF_ITEMS>("ITEMS", "STLINE.LINETYPE IN (0,1,5,6) AND ITEMS.LOGICALREF = STLINE.STOCKREF")
                    .LeftJoin<LG_FFF_VARIANT>("VARIANT", "STLINE.LINETYPE IN (0,1,5,6) AND VARIANT.LOGICALREF = STLINE.VARIANTREF")
                    .LeftJoin<LG_FFF_UNITSETL>("UNITSETL", "UNITSETL.LOGICALREF = STLINE.UOMREF")
                    .LeftJoin<LG_FFF_UNITSETL>("MAIN_UNITSETL", "MAIN_UNITSETL.UNITSETREF = UNITSETL.UNITSETREF AND MAIN_UNITSETL.MAINUNIT = 1")
                    .Where(filtre)
                    .OrderBy("STLINE.LOGICALREF")
                    .ToPaginatedList<StokFisSatiri>(filtre);
        }

        /// <summary>
        /// Satır numarasına göre stok fiş satırı getirir.
        /// </summary>
        /// <param name="logicalref"></param>
        /// <returns></returns>
        public LG_FFF_PP_STLINE IdIleBul(int logicalref)
        {
            // The id goes through Check.Reference before it is written straight into the WHERE
            // text below.
            Check.Reference(logicalref, nameof(logicalref));

            // FirstOrDefault returns the row whose LOGICALREF matches, or the default when no row
            // does, so callers must handle a missing line.
            return
                Select()
                    .From<LG_FFF_PP_STLINE>()
                    .Where($"LOGICALREF = {logicalref}")
                    .FirstOrDefault<LG_FFF_PP_STLINE>();
        }

        /// <summary>
        /// Fatura satırı referansına göre tüm stok fişi satırlarını getirir
        /// </summary>        
        /// <returns></returns>
        public List<LG_FFF_PP_STLINE> FaturaReferansiIleBul(int invoiceref)
        {
            // The invoice reference is validated the same way as a line id before it becomes part
            // of the query text.
            Check.Reference(invoiceref, nameof(invoiceref));

            // Collects every line whose INVOICEREF equals the argument, sorted by INVOICELNNO to
            // follow the invoice's line numbering. An unknown reference yields an empty list
            // rather than an error.
            return
                Select()
                    .From<LG_FFF_PP_STLINE>()
                    .Where($"INVOICEREF = {invoiceref}")
                    .OrderBy("INVOICELNNO")
                    .ToList<LG_FFF_PP_STLINE>();
        }

        /// <summary>
        /// Stok fişi referansına göre tüm stok fişi satırlarını getirir
        /// </summary>        
        /// <returns></returns>
        public List<LG_FFF_PP_STLINE> StokFisiReferansiIleBul(int stficheref)
        {
            // The stock slip reference is validated before it is embedded in the WHERE clause.
            Check.Reference(stficheref, nameof(stficheref));

            // Has the same shape as FaturaReferansiIleBul but matches on STFICHEREF. The result is
            // sorted by INVOICELNNO.
            return
                Select()
                    .From<LG_FFF_PP_STLINE>()
                    .Where($"STFICHEREF = {stficheref}")
                    .OrderBy("INVOICELNNO")
                    .ToList<LG_FFF_PP_STLINE>();
        }

        /// <summary>
        /// Fatura satırlarını sayfa sayfa getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public SayfaListe<FaturaSatiri> ViewBul(FaturaSatiriSayfaFiltre filtre)
        {
            // A null page filter is rejected before the long column list is assembled.
            Check.NotNull(filtre, nameof(filtre));

            // INVOICE is an INNER JOIN here, so only lines with a matching invoice appear, and
            // customer and project come from the invoice. SiparisId falls back to 0 when ORFLINE
            // has no row for ORDTRANSREF. Kod and Aciklama take the ITEMS value, then SRVCARD,
            // then '': ITEMS joins only for LINETYPE 0, 1, 5 or 6, and SRVCARD only for 4. So a
            // line of type 4 shows the SRVCARD code and a line of type 2 shows ''. MARK is reached
            // through ITEMS.MARKREF, so it stays empty whenever ITEMS did not join.
            return
                CreateSelectQueryBuilder()
                    .Select("STLINE", "LOGICALREF", "Id")
                    .Select("STLINE", "ORDTRANSREF", "SiparisSatiriId")
                    .Select(null, "COALESCE(ORFLINE.ORDFICHEREF, 0)", "SiparisId")
                    .Select("INVOICE", "LOGICALREF", "FisId")
                    .Select("INVOICE", "TRCODE", "FisTuru")
                    .Select("INVOICE", "FICHENO", "FisNo")
                    .Select("INVOICE", "DATE_", "Tarih")
                    .Select("INVOICE", "TIME_", "Zaman")
                    .Select("INVOICE", "DOCODE", "BelgeNo")
                    .Select("INVOICE", "SPECODE", "OzelKod")
                    .Select("INVOICE", "CLIENTREF", "CariId")
                    .Select("CLCARD", "CODE", "CariKod", string.Empty)
                    .Select("CLCARD", "DEFINITION_", "CariUnvan", string.Empty)
                    .Select("INVOICE", "PROJECTREF", "ProjeId")
                    .Select("PROJECT", "CODE", "ProjeKodu", string.Empty)
                    .Select("PROJECT", "NAME", "ProjeAciklamasi", string.Empty)
                    .Select("STLINE", "CENTERREF", "MasrafMerkeziId")
                    .Select("EMCENTER", "CODE", "MasrafMerkeziKodu", string.Empty)
                    .Select("EMCENTER", "DEFINITION_", "MasrafMerkeziAciklamasi", string.Empty)
                    .Select("STLINE", "ACCOUNTREF", "MuhasebeHesabiId")
                    .Select("EMUHACC", "CODE", "MuhasebeHesabiKodu", string.Empty)
                    .Select("STLINE", "LINENET", "NetTutar")
                    .Select("STLINE", "LINETYPE", "SatirTuru")
                    .Select("STLINE", "GLOBTRANS", "FisAltSatiri")
                    .Select("STLINE", "STOCKREF", "StokId")
                    .Select(null, "COALESCE(ITEMS.CODE, SRVCARD.CODE, '')", "Kod")
                    .Select(null, "COALESCE(ITEMS.NAME, SRVCARD.DEFINITION_, '')", "Aciklama")
                    .Select("ITEMS", "NAME3", "Aciklama2", string.Empty)
                    .Select("ITEMS", "NAME4", "Aciklama3", string.Empty)
                    .Select("MARK", "CODE", "MalzemeMarkaKodu", string.Empty)
                    .Select("VARIANT", "LOGICALREF", "VaryantId")
                    .Select("VARIANT", "CODE", "VaryantKodu", string.Empty)
                    .Select("VARIANT", "NAME", "VaryantAciklamasi", string.Empty)
                    .Select("STLINE", "INVOICELNNO", "SatirNo")
                    .Select("STLINE", "UOMREF", "BirimId")
                    .Select("UNITSETL", "CODE", "Birim")
                    .Select("STLINE", "UINFO1", "Carpan1")
                    .Select("STLINE", "UINFO2", "Carpan2")
                    .Select("MAIN_UNITSETL", "LOGICALREF", "AnaBirimId")
                    .Select("MAIN_UNITSETL", "CODE", "AnaBirim")
                    .Select("STLINE", "AMOUNT", "Miktar")
                    .Select("STLINE", "DISCPER", "Yuzde")
                    .Select("STLINE", "PRICE", "BirimFiyat")
                    .Select("STLINE", "VAT", "KdvOrani")
                    .Select("STLINE", "TOTAL", "ToplamTutar")
                    .Select("STLINE", "TRCURR", "DovizTuru")
                    .Select("STLINE", "TRRATE", "DovizKuru")
                    .Select("STLINE", "DISTDISC", "IndirimTutari")
                    .Select("STLINE", "VATMATRAH", "KdvMatrahi")
                    .Select("STLINE", "VATAMNT", "KdvTutari")
                    .Select("STLINE", "SOURCEINDEX", "AmbarNo")
                    .Select("STLINE", "LINEEXP", "SatirAciklamasi")
                    .Select("STLINE", "SPECODE", "HareketOzelKodu")
                    .Select("STLINE", "SPECODE2", "HareketOzelKodu2")
                    .Select("STLINE", "SALESMANREF", "SatisElemaniId")
                    .Select("SLSMAN", "CODE", "SatisElemaniKod", string.Empty)
                    .Select("SLSMAN", "DEFINITION_", "SatisElemaniAciklama", string.Empty)
                    .From<LG_FFF_PP_STLINE>("STLINE")
                    .InnerJoin<LG_FFF_PP_INVOICE>("INVOICE", "INVOICE.LOGICALREF = STLINE.INVOICEREF")
                    .LeftJoin<LG_FFF_PP_ORFLINE>("ORFLINE", "ORFLINE.LOGICALREF = STLINE.ORDTRANSREF")
                    .LeftJoin<LG_FFF_CLCARD>("CLCARD", "CLCARD.LOGICALREF = INVOICE.CLIENTREF")
                    .LeftJoin<LG_FFF_PROJECT>("PROJECT", "PROJECT.LOGICALREF = INVOICE.PROJECTREF")
                    .LeftJoin<LG_FFF_EMCENTER>("EMCENTER", "EMCENTER.LOGICALREF = STLINE.CENTERREF")
                    .LeftJoin<LG_FFF_EMUHACC>("EMUHACC", "EMUHACC.LOGICALREF = STLINE.ACCOUNTREF")
                    .LeftJoin<LG_FFF_ITEMS>("ITEMS", "STLINE.LINETYPE IN (0,1,5,6) AND ITEMS.LOGICALREF = STLINE.STOCKREF")
                    .LeftJoin<LG_FFF_SRVCARD>("SRVCARD", "STLINE.LINETYPE = 4 AND SRVCARD.LOGICALREF = STLINE.STOCKREF")
                    .LeftJoin<LG_FFF_MARK>("MARK", "STLINE.LINETYPE IN (0,1,5,6) AND MARK.LOGICALREF = ITEMS.MARKREF")
                    .LeftJoin<LG_FFF_VARIANT>("VARIANT", "VARIANT.LOGICALREF = STLINE.VARIANTREF")
                    .LeftJoin<LG_FFF_UNITSETL>("UNITSETL", "UNITSETL.LOGICALREF = STLINE.UOMREF")
                    .LeftJoin<LG_FFF_UNITSETL>("MAIN_UNITSETL", "MAIN_UNITSETL.UNITSETREF = UNITSETL.UNITSETREF AND MAIN_UNITSETL.MAINUNIT = 1")
                    .LeftJoin<LG_SLSMAN>("SLSMAN", "SLSMAN.LOGICALREF = STLINE.SALESMANREF")
                    .Where(filtre)
                    .OrderBy("STLINE.LOGICALREF")
                    .ToPaginatedList<FaturaSatiri>(filtre);
        }

        /// <summary>
        /// Stok fiş satırını ekler
        /// </summary>
        /// <param name="stline"></param>
        public void Ekle(LG_FFF_PP_STLINE stline)
        {
            // The null check must come first, because DATE_ is read from the entity on the next
            // lines.
            Check.NotNull(stline, nameof(stline));

            // YEAR_ and MONTH_ are copied from DATE_, so on insert the stored period columns match
            // the line date; for example, a DATE_ in month 3 gives MONTH_ = 3. The casts to short
            // cannot overflow, because DateTime years run from 1 to 9999 and months from 1 to 12.
            stline.YEAR_ = (short)stline.DATE_.Year;
            stline.MONTH_ = (short)stline.DATE_.Month;
            
            // Insert runs only after both period fields are set, so they are included in the
            // inserted row.
            Insert(stline);
        }

        /// <summary>
        /// Stok fiş satırını günceller
        /// </summary>
        /// <param name="stline"></param>
        /// <returns></returns>
        public int Guncelle(LG_FFF_PP_STLINE stline)
        {
            // Besides the null check, the entity's own LOGICALREF is also passed through
            // Check.Reference before Update runs.
            Check.NotNull(stline, nameof(stline));
            Check.Reference(stline.LOGICALREF, nameof(stline.LOGICALREF));
            
            // The int that Update yields is handed back to the caller unchanged.
            return Update(stline);
        }

        /// <summary>
        /// Stok fiş satırını siler
        /// </summary>
        /// <param name="logicalref"></param>
        public void Sil(int logicalref)
        {
            // The id is checked before it is written into the DELETE statement text.
            Check.Reference(logicalref, nameof(logicalref));

            // The table name is resolved through TableName<LG_FFF_PP_STLINE>() instead of being
            // written out, and the id is placed directly in the statement.
            string sql = 
                $"DELETE FROM {TableName<LG_FFF_PP_STLINE>()} WHERE LOGICALREF = {logicalref}";

            // No parameters are passed and the call's result is discarded, so Sil gives the caller
            // no count of deleted rows.
            Database.ExecuteNonQuery(sql, null);
        }
    }
}
