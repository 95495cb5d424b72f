/*
 * Lists the service lines of service and service-return invoices, one row per STLINE, with
 * invoice, client, service card, cost center, project and salesman details joined in. CreateQuery
 * turns Filter into a WHERE clause through SqlConditionBuilder and embeds firm- and
 * period-specific table names. GetReport runs the query through the period context's ExecuteList
 * into HizmetFaturaRaporuRM, whose property names match the column aliases. Filter must be set
 * before GetReport is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Reports.HizmetFaturaRaporu
{
    public class HizmetFaturaRaporuProvider
    {
        private readonly PeriodContext _periodContext;

        public HizmetFaturaRaporuFilter Filter { get; set; }

        public HizmetFaturaRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        public List<HizmetFaturaRaporuRM> GetReport()
        {
            string query = CreateQuery();
            return _periodContext.Database.ExecuteList<HizmetFaturaRaporuRM>(query);
        }

        private string CreateQuery()
        {
            // Filter is dereferenced by every condition below, so a missing filter stops the query
            // from being built.
            if (Filter == null)
            {
                throw new InvalidOperationException("Filtre gereklidir");
            }

            SqlConditionBuilder conditions = new SqlConditionBuilder();

            List<INVOICE_TRCODE> invoiceTypes = new List<INVOICE_TRCODE>() { INVOICE_TRCODE.HizmetFaturasi, INVOICE_TRCODE.HizmetİadeFaturasi };
            // Cast<short>() unboxes each enum value, which works only while INVOICE_TRCODE's
            // underlying type is short.
            conditions.AddIn("INVOICE.TRCODE", invoiceTypes.Cast<short>());

            conditions.AddEqual("STLINE.LINETYPE", STLINE_LINETYPE.Hizmet);
            conditions.Add("STLINE.CANCELLED = 0");
            // The two dates bound the invoice date from below and from above.
            conditions.AddMin("INVOICE.DATE_", Filter.TarihIlk);
            conditions.AddMax("INVOICE.DATE_", Filter.TarihSon);

            // These columns come from LEFT JOINed tables, so once a code adds a condition, lines
            // with no matching joined record fall out because the column is NULL.
            conditions.AddLike("SRVCARD.SPECODE", Filter.HizmetOzelKodu);
            conditions.AddLike("INVOICE.SPECODE", Filter.FisOzelKodu);
            conditions.AddLike("EMCENTER.CODE", Filter.MasrafMerkeziKodu);
            conditions.AddLike("PROJECT.CODE", Filter.ProjeKodu);
            conditions.AddLike("SLSMAN.CODE", Filter.SatisElemaniKodu);

            // Period tables carry both the firm number (000) and the period number (00), card
            // tables carry only the firm number, and LG_SLSMAN carries neither. Braces are
            // interpolation holes, so literal braces must be doubled. Ordering ends on
            // STLINE.LOGICALREF, which keeps lines within one fiche in a fixed order.
            string query = $@"
SELECT STLINE.LOGICALREF AS Id

      -- Fatura Bilgileri
      ,INVOICE.LOGICALREF AS FaturaId
      ,INVOICE.FICHENO AS FaturaFisNo
      ,INVOICE.DOCODE AS FaturaBelgeNo
      ,INVOICE.DATE_ AS FaturaTarihi
      ,INVOICE.TIME_ AS FaturaZamani
      ,INVOICE.SPECODE AS FaturaOzelKodu
      ,INVOICE.GENEXP1 AS FaturaAciklamasi

      -- Cari Bilgileri
      ,CLCARD.CODE AS CariKodu
      ,CLCARD.DEFINITION_ AS CariAdi

      -- Hizmet Kartı Bilgileri
      ,SRVCARD.CODE AS HizmetKodu
      ,SRVCARD.DEFINITION_ AS HizmetAdi
      ,SRVCARD.SPECODE AS HizmetOzelKodu
      ,SRVCARD.SPECODE2 AS HizmetOzelKodu2
      ,SRVCARD.SPECODE3 AS HizmetOzelKodu3

      -- Hareket Bilgileri
      ,STLINE.TRCODE AS TurNo
      ,STLINE.SPECODE AS HareketOzelKodu
      ,STLINE.SPECODE2 AS HareketOzelKodu2
      ,STLINE.AMOUNT AS Miktar
      ,STLINE.PRICE AS BirimFiyat
      ,STLINE.TOTAL AS ToplamTutar
      ,STLINE.LINENET AS NetTutar
      ,STLINE.VAT AS KdvOrani
      ,STLINE.VATAMNT AS KdvTutari
      ,UNITSETL.NAME AS BirimAdi
      ,STLINE.LINEEXP AS SatirAciklamasi

      -- Masraf Merkezi
      ,EMCENTER.CODE AS MasrafMerkeziKodu
      ,EMCENTER.DEFINITION_ AS MasrafMerkeziAdi

      -- Proje
      ,PROJECT.CODE AS ProjeKodu
      ,PROJECT.NAME AS ProjeAdi

      -- Satış Elemanı
      ,SLSMAN.CODE AS SatisElemaniKodu
      ,SLSMAN.DEFINITION_ AS SatisElemaniAdi

      -- Döviz Bilgileri
      ,STLINE.TRCURR AS DovizTuru
      ,STLINE.TRRATE AS DovizKuru

FROM LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_STLINE STLINE

LEFT JOIN LG_{_periodContext.FirmNumber:000}_{_periodContext.PeriodNumber:00}_INVOICE INVOICE ON INVOICE.LOGICALREF = STLINE.INVOICEREF
LEFT JOIN LG_{_periodContext.FirmNumber:000}_CLCARD CLCARD ON CLCARD.LOGICALREF = STLINE.CLIENTREF
LEFT JOIN LG_{_periodContext.FirmNumber:000}_SRVCARD SRVCARD ON SRVCARD.LOGICALREF = STLINE.STOCKREF
LEFT JOIN LG_{_periodContext.FirmNumber:000}_UNITSETL UNITSETL ON UNITSETL.LOGICALREF = STLINE.UOMREF
LEFT JOIN LG_{_periodContext.FirmNumber:000}_EMCENTER EMCENTER ON EMCENTER.LOGICALREF = STLINE.CENTERREF
LEFT JOIN LG_{_periodContext.FirmNumber:000}_PROJECT PROJECT ON PROJECT.LOGICALREF = INVOICE.PROJECTREF
LEFT JOIN LG_SLSMAN SLSMAN ON SLSMAN.LOGICALREF = STLINE.SALESMANREF

WHERE {conditions.GetRawSql()}

ORDER BY INVOICE.DATE_, INVOICE.TIME_, INVOICE.FICHENO, STLINE.LOGICALREF";

            return query;
        }
    }
}
