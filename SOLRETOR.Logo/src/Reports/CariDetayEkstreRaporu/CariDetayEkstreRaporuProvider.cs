/*
 * Builds a detailed statement of one current account for one firm and period. CreateQuery joins
 * six per-module SELECTs (invoices, account slips, check/note rolls, bank slips, cash lines and
 * check/note returns) into one UNION ALL ordered by date and time. It then fills in the
 * {0}/{1}/{2} placeholders that every subquery shares. GetReport runs the finished SQL against the
 * period's database, maps the rows to CariDetayEkstreRaporuRM and applies the date range in
 * memory. Filter must be set with a positive CariId before GetReport is called.
 */
using SOLRETOR.Logo.Core;
using SOLRETOR.Logo.Core.Sql;
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Reports.CariDetayEkstreRaporu
{
    public class CariDetayEkstreRaporuProvider
    {
        /// <summary>
        /// Supplies the database connection, plus the firm and period numbers that become the
        /// LG_{0}_{1}_ table prefixes.
        /// </summary>
        private readonly PeriodContext _periodContext;

        /// <summary>
        /// Must be assigned before GetReport. CreateQuery rejects a null filter or a CariId of zero
        /// or less. The two dates are applied only after the rows come back, never in the SQL.
        /// </summary>
        public CariDetayEkstreRaporuFilter Filter { get; set; }

        public CariDetayEkstreRaporuProvider(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        /// <summary>
        /// CreateQuery runs first, so a missing Filter throws InvalidOperationException before any
        /// Filter member is read below.
        /// </summary>
        public List<CariDetayEkstreRaporuRM> GetReport()
        {
            var sql = CreateQuery();

            // Every row for the account is fetched, whatever the date range, so a long account
            // history means a large result even for a narrow range.
            var list = _periodContext.Database.ExecuteList<CariDetayEkstreRaporuRM>(sql);

            var result = new List<CariDetayEkstreRaporuRM>();

            foreach (var item in list)
            {
                // Stopping at the first row past TarihSon is only correct because the query sorts
                // by DATE_ then TIME_, so every later row is later still. If the ORDER BY is
                // removed, rows would be lost.
                if (Filter.TarihSon != null && item.Tarih > Filter.TarihSon)
                    break;

                // Rows before TarihIlk are skipped rather than ending the loop, since they all
                // come at the start of the ordered list.
                if (Filter.TarihIlk != null && item.Tarih < Filter.TarihIlk)
                    continue;

                result.Add(item);
            }

            return result;
        }

        /// <summary>
        /// Builds the full statement. The interpolation inserts each subquery text as a value, so
        /// their {0}, {1} and {2} markers survive for the string.Format call at the end. Any other
        /// brace in the subqueries would make string.Format throw FormatException.
        /// </summary>
        private string CreateQuery()
        {
            if (Filter == null || Filter.CariId <= 0)
                throw new InvalidOperationException("Cari referans gereklidir");

            var invoicesSql = Faturalar();
            var clficheSql = CariHesapFisleri();
            var csrollSql = CekSenetBordrolari();
            var bnficheSql = BankaFisleri();
            var kslinesSql = KasaIslemleri();
            var cstransSql = CekSenetCariHesabaIadeler();

            // UNION ALL takes column names from the first branch (Faturalar), so every subquery
            // must return the same 22 columns in the same order. The outer SELECT renames them to
            // the property names of CariDetayEkstreRaporuRM.
            string sql = $@"
SELECT T.LOGICALREF AS Id
      ,T.MODULENR AS ModulNo
      ,CASE WHEN T.MODULENR = 4 THEN 'Faturalar'
          WHEN T.MODULENR = 5 THEN 'Cari Hesap Fişleri'
          WHEN T.MODULENR = 6 THEN 'Çek/Senet Bordroları'
          WHEN T.MODULENR = 7 THEN 'Banka Fişleri'
          WHEN T.MODULENR = 10 THEN 'Kasa İşlemleri'
          WHEN T.MODULENR IN (61, 62) THEN 'Çek/Senet Cari Hesap İade'
          ELSE 'Tanımlanmamış (' + CONVERT(NVARCHAR, T.MODULENR) + ')'
       END AS ModulAdi
      ,T.TRCODE AS TurNo
      ,T.TRNAME AS TurAdi
      ,T.DATE_ AS Tarih
      ,T.TIME_ AS Zaman
      ,T.FICHENO AS FisNo
      ,T.DOCODE AS BelgeNo
      ,T.CODE AS Kod
      ,T.DEFINITION_ AS Aciklama
      ,T.AMOUNT AS Miktar
      ,T.PRICE AS BirimFiyat
      ,T.DISTDISC AS IndirimTutari
      ,T.TRCURR AS DovizTuru
      ,T.CURR_DEBIT AS BorcDoviz
      ,T.CURR_CREDIT AS AlacakDoviz
      ,T.CURR_NET AS NetTutarDoviz
      ,T.DEBIT AS Borc
      ,T.CREDIT AS Alacak
      ,T.NET AS NetTutar
      ,T.LINEEXP AS SatirAciklamasi
      ,T.UNIT AS Birim
FROM (
    {invoicesSql}
    UNION ALL
    {clficheSql}
    UNION ALL
    {csrollSql}
    UNION ALL
    {bnficheSql}
    UNION ALL
    {kslinesSql}
    UNION ALL
    {cstransSql}
) AS T
ORDER BY T.DATE_, T.TIME_";

            // {0} is the firm number padded to three digits and {1} the period padded to two. For
            // example, firm 1 and period 3 give LG_001_03_CLFLINE. {2} is the numeric account id
            // used in each CLIENTREF condition.
            return string.Format(
                sql,
                _periodContext.FirmNumber.ToString("000"),
                _periodContext.PeriodNumber.ToString("00"),
                Filter.CariId);
        }

        /// <summary>
        /// Returns one row per invoice line rather than per invoice, because STLINE is joined on
        /// INVOICEREF. The amounts are line net plus VAT.
        /// </summary>
        private string Faturalar()
        {
            var queryBuilder = new SqlConditionBuilder();
            queryBuilder.Add("CLFLINE.MODULENR = 4");
            queryBuilder.Add("CLFLINE.CANCELLED = 0");
            // Line type 2 is left out. Because this condition is in the WHERE clause, an invoice
            // with no STLINE row also drops out, since NULL <> 2 is not true.
            queryBuilder.Add("STLINE.LINETYPE <> 2");
            // {2} stays unformatted here. CreateQuery fills it with Filter.CariId once the whole
            // union is built.
            queryBuilder.Add("CLFLINE.CLIENTREF = {2}");

            // Trade codes 6,7,8,9,11,14 post to debit and 1,2,3,4,12,13,26 to credit. PAIDINCASH =
            // 1 fills both sides and zeroes NET through (1 - PAIDINCASH). Example: a line of 100
            // net plus 18 VAT on code 8, not paid in cash, gives DEBIT 118, CREDIT 0, NET 118. On
            // code 1 it gives CREDIT 118 and NET -118. Paid in cash, it gives 118, 118 and 0. Any
            // code outside the debit list takes the negated NET branch. The currency columns
            // divide by TRRATE unless it is 0, so a rate of 2 turns 118 into 59.
            string sql = @"SELECT INVOICE.LOGICALREF
                           ,CLFLINE.MODULENR
                           ,CLFLINE.TRCODE
                           ,CASE WHEN INVOICE.TRCODE = 1 THEN 'Satınalma Faturası'
                                 WHEN INVOICE.TRCODE = 2 THEN 'Perakende Satış İade Faturası'
                                 WHEN INVOICE.TRCODE = 3 THEN 'Toptan Satış İade Faturası'
                                 WHEN INVOICE.TRCODE = 4 THEN 'Alınan Hizmet Faturası'
                                 WHEN INVOICE.TRCODE = 5 THEN 'Alınan Proforma Fatura'
                                 WHEN INVOICE.TRCODE = 6 THEN 'Satınalma İade Faturası'
                                 WHEN INVOICE.TRCODE = 7 THEN 'Perakende Satış Faturası'
                                 WHEN INVOICE.TRCODE = 8 THEN 'Toptan Satış Faturası'
                                 WHEN INVOICE.TRCODE = 9 THEN 'Verilen Hizmet Faturası'
                                 WHEN INVOICE.TRCODE = 10 THEN 'Verilen Proforma Fatura'
                                 WHEN INVOICE.TRCODE = 11 THEN 'Verilen Vade Farkı Fatura'
                                 WHEN INVOICE.TRCODE = 12 THEN 'Alınan Vade Farkı Fatura'
                                 WHEN INVOICE.TRCODE = 13 THEN 'Satınalma Fiyat Farkı Faturası'
                                 WHEN INVOICE.TRCODE = 14 THEN 'Satış Fiyat Farkı Faturası'
                                 WHEN INVOICE.TRCODE = 26 THEN 'Müsthsil Makbuzu'

                                 ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, INVOICE.TRCODE) + ']'
                            END AS TRNAME
                           ,CLFLINE.DATE_
                           ,CLFLINE.FTIME AS TIME_
                           ,CLFLINE.TRANNO AS FICHENO
                           ,CLFLINE.DOCODE
                           ,CASE WHEN STLINE.LINETYPE IN (0,1,5,6,7) THEN ITEMS.CODE
                                 WHEN STLINE.LINETYPE IN (4) THEN SRVCARD.CODE
                                 WHEN STLINE.LINETYPE = 3 THEN 'Masraf'
                                 WHEN STLINE.LINETYPE = 8 THEN 'Sabit Kıymet'
                                 WHEN STLINE.LINETYPE = 10 THEN 'Malzeme Sınıfı'
                                 WHEN STLINE.LINETYPE = 11 THEN 'Fason'
                                 ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, STLINE.LINETYPE) + ']'
                            END AS CODE
                           ,CASE WHEN STLINE.LINETYPE IN (0,1,5,6,7) THEN ITEMS.NAME
                                 WHEN STLINE.LINETYPE IN (4) THEN SRVCARD.DEFINITION_
                                 ELSE ''
                            END AS DEFINITION_
                           ,STLINE.AMOUNT
                           ,STLINE.PRICE
                           ,STLINE.DISTDISC
                           ,STLINE.TRCURR
                           ,CASE WHEN (INVOICE.TRCODE IN (6,7,8,9,11,14) OR CLFLINE.PAIDINCASH = 1) THEN CASE WHEN STLINE.TRRATE = 0 THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE (STLINE.LINENET + STLINE.VATAMNT) / STLINE.TRRATE END ELSE 0 END AS CURR_DEBIT
                           ,CASE WHEN (INVOICE.TRCODE IN (1,2,3,4,12,13,26) OR CLFLINE.PAIDINCASH = 1) THEN CASE WHEN STLINE.TRRATE = 0 THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE (STLINE.LINENET + STLINE.VATAMNT) / STLINE.TRRATE END ELSE 0 END AS CURR_CREDIT
                           ,CASE WHEN INVOICE.TRCODE IN (6,7,8,9,11,14) THEN CASE WHEN STLINE.TRRATE = 0 THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE (STLINE.LINENET + STLINE.VATAMNT) / STLINE.TRRATE END * (1 - CLFLINE.PAIDINCASH) ELSE CASE WHEN STLINE.TRRATE = 0 THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE (STLINE.LINENET + STLINE.VATAMNT) / STLINE.TRRATE END * -1 * (1 - CLFLINE.PAIDINCASH) END AS CURR_NET
                           ,CASE WHEN INVOICE.TRCODE IN (6,7,8,9,11,14) OR CLFLINE.PAIDINCASH = 1 THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE 0 END AS DEBIT
                           ,CASE WHEN INVOICE.TRCODE IN (1,2,3,4,12,13,26) OR CLFLINE.PAIDINCASH = 1 THEN (STLINE.LINENET + STLINE.VATAMNT) ELSE 0 END AS CREDIT
                           ,CASE WHEN INVOICE.TRCODE IN (6,7,8,9,11,14) THEN (STLINE.LINENET + STLINE.VATAMNT) * (1 - CLFLINE.PAIDINCASH) ELSE (STLINE.LINENET + STLINE.VATAMNT) * -1 * (1 - CLFLINE.PAIDINCASH) END AS NET
                           ,INVOICE.GENEXP1 AS LINEEXP
                           ,UNITSETL.CODE AS UNIT
                     FROM LG_{0}_{1}_CLFLINE CLFLINE

                     LEFT JOIN LG_{0}_{1}_INVOICE INVOICE ON INVOICE.LOGICALREF = CLFLINE.SOURCEFREF
                     LEFT JOIN LG_{0}_{1}_STLINE STLINE ON STLINE.INVOICEREF = INVOICE.LOGICALREF
                     LEFT JOIN LG_{0}_UNITSETL UNITSETL ON UNITSETL.LOGICALREF = STLINE.UOMREF
                     LEFT JOIN LG_{0}_ITEMS ITEMS ON ITEMS.LOGICALREF = STLINE.STOCKREF
                     LEFT JOIN LG_{0}_SRVCARD SRVCARD ON SRVCARD.LOGICALREF = STLINE.STOCKREF

                     WHERE " + queryBuilder.GetRawSql();

            return sql;
        }

        /// <summary>
        /// Returns one row per account-slip line of the account. SIGN 0 posts AMOUNT to debit and
        /// SIGN 1 to credit. POWER(-1, SIGN) gives NET +AMOUNT or -AMOUNT. Example: AMOUNT 250 with
        /// SIGN 1 gives DEBIT 0, CREDIT 250, NET -250.
        /// </summary>
        private string CariHesapFisleri()
        {
            var queryBuilder = new SqlConditionBuilder();
            queryBuilder.Add("CLFLINE.MODULENR = 5");
            queryBuilder.Add("CLFLINE.CANCELLED = 0");
            queryBuilder.Add("CLFLINE.CLIENTREF = {2}");

            // The currency columns carry TRNET only when PAIDINCASH = 1 and are 0 otherwise, while
            // the local columns are always filled. The invoice-only columns are NULL here to keep
            // the 22-column shape of the union.
            string sql = @"SELECT CLFICHE.LOGICALREF
                           ,CLFLINE.MODULENR
                           ,CLFICHE.TRCODE
                           ,CASE WHEN CLFICHE.TRCODE = 1 THEN 'Nakit Tahsilat'
                                 WHEN CLFICHE.TRCODE = 2 THEN 'Nakit Ödeme'
                                 WHEN CLFICHE.TRCODE = 3 THEN 'Borç Dekontu'
                                 WHEN CLFICHE.TRCODE = 4 THEN 'Alacak Dekontu'
                                 WHEN CLFICHE.TRCODE = 5 THEN 'Virman İşlemi'
                                 WHEN CLFICHE.TRCODE = 6 THEN 'Kur Farkı İşlemi'
                                 WHEN CLFICHE.TRCODE = 12 THEN 'Özel İşlem'
                                 WHEN CLFICHE.TRCODE = 14 THEN 'Açılış İşlemi'
                                 WHEN CLFICHE.TRCODE = 41 THEN 'Verilen Vade Farkı Faturası'
                                 WHEN CLFICHE.TRCODE = 42 THEN 'Alınan Vade Farkı Faturası'
                                 WHEN CLFICHE.TRCODE = 45 THEN 'Verilen Serbest Meslek Makbuzu'
                                 WHEN CLFICHE.TRCODE = 46 THEN 'Alınan Serbest Meslek Makbuzu'
                                 WHEN CLFICHE.TRCODE = 70 THEN 'Kredi Kartı Fişi'
                                 WHEN CLFICHE.TRCODE = 71 THEN 'Kredi Kartı İade Fişi'
                                 WHEN CLFICHE.TRCODE = 72 THEN 'Firma Kredi Kartı Fişi'
                                 WHEN CLFICHE.TRCODE = 73 THEN 'Firma Kredi Kartı İade Fişi'

                                 ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, CLFICHE.TRCODE) + ']'
                            END AS TRNAME
                           ,CLFICHE.DATE_
                           ,CLFICHE.TIME AS TIME_
                           ,CLFICHE.FICHENO 
                           ,CLFICHE.DOCODE
                           ,NULL AS CODE
                           ,NULL AS DEFINITION_
                           ,NULL AS AMOUNT
                           ,NULL AS PRICE
                           ,NULL AS DISTDISC
                           ,CLFLINE.TRCURR
                           ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET * (1 - CLFLINE.SIGN) ELSE 0 END AS CURR_DEBIT
                           ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET * CLFLINE.SIGN ELSE 0 END AS CURR_CREDIT
                           ,CASE WHEN CLFLINE.PAIDINCASH = 1 THEN CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) ELSE 0 END AS CURR_NET
                           ,CLFLINE.AMOUNT * (1 - CLFLINE.SIGN) AS DEBIT
                           ,CLFLINE.AMOUNT * CLFLINE.SIGN AS CREDIT
                           ,CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) AS NET
                           ,CLFICHE.GENEXP1 AS LINEEXP
                           ,'' AS UNIT
                     FROM LG_{0}_{1}_CLFICHE CLFICHE

                     LEFT JOIN LG_{0}_{1}_CLFLINE CLFLINE ON CLFLINE.SOURCEFREF = CLFICHE.LOGICALREF

                     WHERE " + queryBuilder.GetRawSql();

            return sql;
        }

        /// <summary>
        /// Joins through CSTRANS to CSCARD, so a roll yields one row per check or note on it. The
        /// amounts come from the card, while the debit/credit side comes from the SIGN of the
        /// account line.
        /// </summary>
        private string CekSenetBordrolari()
        {
            var queryBuilder = new SqlConditionBuilder();
            queryBuilder.Add("CLFLINE.MODULENR = 6");
            queryBuilder.Add("CLFLINE.CANCELLED = 0");
            queryBuilder.Add("CLFLINE.CLIENTREF = {2}");

            // TIME_ is fixed at 0, so on a given date these rows sort before any invoice or slip
            // that carries a real time.
            string sql = @"SELECT CSROLL.LOGICALREF
                           ,CLFLINE.MODULENR
                           ,CSROLL.TRCODE
                           ,CASE WHEN CSROLL.TRCODE = 1 THEN 'Çek Girişi'
                                 WHEN CSROLL.TRCODE = 2 THEN 'Senet Girişi'
                                 WHEN CSROLL.TRCODE = 3 THEN 'Çek Çıkış (Cari Hesaba)'
                                 WHEN CSROLL.TRCODE = 4 THEN 'Senet Çıkış (Cari Hesaba)'
                                 WHEN CSROLL.TRCODE = 5 THEN 'Çek Çıkış (Banka Tahsil)'
                                 WHEN CSROLL.TRCODE = 6 THEN 'Senet Çıkış (Banka Tahsil)'
                                 WHEN CSROLL.TRCODE = 7 THEN 'Çek Çıkış (Banka Teminat)'
                                 WHEN CSROLL.TRCODE = 8 THEN 'Senet Çıkış (Banka Teminat)'
                                 WHEN CSROLL.TRCODE = 9 THEN 'İşlem Bordrosu (Müşteri Çeki)'
                                 WHEN CSROLL.TRCODE = 10 THEN 'İşlem Bordrosu (Müşteri Senedi)'
                                 WHEN CSROLL.TRCODE = 11 THEN 'İşlem Bordrosu (Kendi Çekimiz)'
                                 WHEN CSROLL.TRCODE = 12 THEN 'İşlem Bordrosu (Borç Senedimiz)'
                                 WHEN CSROLL.TRCODE = 13 THEN 'İşyerleri Arası İşlem Bordrosu (Müşteri Çeki)'
                                 WHEN CSROLL.TRCODE = 14 THEN 'İşyerleri Arası İşlem Bordrosu (Müşteri Senedi)'

                                 ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, CSROLL.TRCODE) + ']'
                            END AS TRNAME
                           ,CSROLL.DATE_
                           ,0 AS TIME_
                           ,CSROLL.ROLLNO AS FICHENO
                           ,CSROLL.DOCODE
                           ,CSCARD.PORTFOYNO AS CODE
                           ,CSCARD.BANKNAME AS DEFINITION_
                           ,NULL AS AMOUNT
                           ,NULL AS PRICE
                           ,NULL AS DISTDISC
                           ,CSCARD.TRCURR
                           ,CSCARD.TRNET * (1 - CLFLINE.SIGN) AS CURR_DEBIT
                           ,CSCARD.TRNET * CLFLINE.SIGN AS CURR_CREDIT
                           ,CSCARD.TRNET * POWER(-1, CLFLINE.SIGN) AS CURR_NET
                           ,CSCARD.AMOUNT * (1 - CLFLINE.SIGN) AS DEBIT
                           ,CSCARD.AMOUNT * CLFLINE.SIGN AS CREDIT
                           ,CSCARD.AMOUNT * POWER(-1, CLFLINE.SIGN) AS NET
                           ,CSROLL.GENEXP1 AS LINEEXP
                           ,'' AS UNIT
                     FROM LG_{0}_{1}_CSROLL CSROLL

                     LEFT JOIN LG_{0}_{1}_CLFLINE CLFLINE ON CLFLINE.SOURCEFREF = CSROLL.LOGICALREF
                     LEFT JOIN LG_{0}_{1}_CSTRANS CSTRANS ON CSTRANS.ROLLREF = CSROLL.LOGICALREF
                     LEFT JOIN LG_{0}_{1}_CSCARD CSCARD ON CSCARD.LOGICALREF = CSTRANS.CSREF

                     WHERE " + queryBuilder.GetRawSql();

            return sql;
        }

        /// <summary>
        /// The account line is found through the bank-slip line (SOURCEFREF = BNFLINE.LOGICALREF),
        /// not through the slip header. The BNFLINE join is limited to MODULENR = 7. CODE and
        /// DEFINITION_ describe the bank account used on the line.
        /// </summary>
        private string BankaFisleri()
        {
            var queryBuilder = new SqlConditionBuilder();
            queryBuilder.Add("CLFLINE.MODULENR = 7");
            queryBuilder.Add("CLFLINE.CANCELLED = 0");
            queryBuilder.Add("CLFLINE.CLIENTREF = {2}");

            // The bank slip has no document code column here, so DOCODE is NULL. The amounts
            // follow the same SIGN rule as the other modules: SIGN 0 is debit and SIGN 1 is
            // credit.
            string sql = @"SELECT BNFICHE.LOGICALREF
                           ,CLFLINE.MODULENR
                           ,BNFICHE.TRCODE
                           ,CASE WHEN BNFICHE.TRCODE = 1 THEN 'Banka İşlem Fişi'
                                 WHEN BNFICHE.TRCODE = 2 THEN 'Virman İşlemi Fişi'
                                 WHEN BNFICHE.TRCODE = 3 THEN 'Gelen Havale/EFT'
                                 WHEN BNFICHE.TRCODE = 4 THEN 'Gönderilen Havale/EFT'
                                 WHEN BNFICHE.TRCODE = 5 THEN 'Banka Açılış Fişi'
                                 WHEN BNFICHE.TRCODE = 6 THEN 'Banka Kur Farkı Fişi'
                                 WHEN BNFICHE.TRCODE = 7 THEN 'Döviz Alış Fişi'
                                 WHEN BNFICHE.TRCODE = 8 THEN 'Döviz Satış Belgesi'
                                 WHEN BNFICHE.TRCODE = 14 THEN 'Personel Borçlanması'
                                 WHEN BNFICHE.TRCODE = 15 THEN 'Personel Geri Ödemesi'
                                 WHEN BNFICHE.TRCODE = 16 THEN 'Banka Alınan Hizmet Farutası'
                                 WHEN BNFICHE.TRCODE = 17 THEN 'Banka Verilen Hizmet Faturası'
                                 WHEN BNFICHE.TRCODE = 18 THEN 'Bankadan Çek Ödemesi'
                                 WHEN BNFICHE.TRCODE = 19 THEN 'Bankadan Senet Ödemesi'
                                 WHEN BNFICHE.TRCODE = 20 THEN 'Bankadan Gider Pusulası'
                                 WHEN BNFICHE.TRCODE = 21 THEN 'Bankadan Müstahsil Makbuzu'

                                 ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, BNFICHE.TRCODE) + ']'
                            END AS TRNAME
                           ,BNFICHE.DATE_
                           ,0 AS TIME_
                           ,BNFICHE.FICHENO
                           ,NULL AS DOCODE
                           ,BANKACC.CODE AS CODE
                           ,BANKACC.DEFINITION_ AS DEFINITION_
                           ,NULL AS AMOUNT
                           ,NULL AS PRICE
                           ,NULL AS DISTDISC
                           ,BNFLINE.TRCURR
                           ,BNFLINE.TRNET * (1 - CLFLINE.SIGN) AS CURR_DEBIT
                           ,BNFLINE.TRNET * CLFLINE.SIGN AS CURR_CREDIT
                           ,BNFLINE.TRNET * POWER(-1, CLFLINE.SIGN) AS CURR_NET
                           ,BNFLINE.AMOUNT * (1 - CLFLINE.SIGN) AS DEBIT
                           ,BNFLINE.AMOUNT * CLFLINE.SIGN AS CREDIT
                           ,BNFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) AS NET
                           ,BNFLINE.LINEEXP
                           ,'' AS UNIT
                     FROM LG_{0}_{1}_BNFICHE BNFICHE

                     LEFT JOIN LG_{0}_{1}_BNFLINE BNFLINE ON BNFLINE.SOURCEFREF = BNFICHE.LOGICALREF AND BNFLINE.MODULENR = 7
                     LEFT JOIN LG_{0}_{1}_CLFLINE CLFLINE ON CLFLINE.SOURCEFREF = BNFLINE.LOGICALREF
                     LEFT JOIN LG_{0}_BANKACC BANKACC ON BANKACC.LOGICALREF = BNFLINE.BNACCREF

                     WHERE " + queryBuilder.GetRawSql();

            return sql;
        }

        /// <summary>
        /// Cash lines are kept only for trade codes 11 and 12. CODE and DEFINITION_ come from
        /// CLCARD through CLIENTREF, which the WHERE clause fixes to the requested account, so
        /// every row here shows the same account code and name.
        /// </summary>
        private string KasaIslemleri()
        {
            var queryBuilder = new SqlConditionBuilder();
            queryBuilder.Add("CLFLINE.MODULENR = 10");
            queryBuilder.Add("CLFLINE.CANCELLED = 0");
            queryBuilder.Add("KSLINES.TRCODE IN (11,12)");
            queryBuilder.Add("CLFLINE.CLIENTREF = {2}");

            // Amounts and currency come straight from the account line. For example, TRNET 40 with
            // SIGN 0 gives CURR_DEBIT 40, CURR_CREDIT 0, CURR_NET 40.
            string sql = @"SELECT KSLINES.LOGICALREF
                           ,CLFLINE.MODULENR
                           ,KSLINES.TRCODE
                           ,CASE WHEN KSLINES.TRCODE = 11 THEN 'Cari Hesap Tahsilat'
                                 WHEN KSLINES.TRCODE = 12 THEN 'Cari Hesap Ödeme'

                                 ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, KSLINES.TRCODE) + ']'
                            END AS TRNAME
                           ,KSLINES.DATE_
                           ,0 AS TIME_
                           ,KSLINES.FICHENO
                           ,KSLINES.DOCODE
                           ,CLCARD.CODE AS CODE
                           ,CLCARD.NAME AS DEFINITION_
                           ,NULL AS AMOUNT
                           ,NULL AS PRICE
                           ,NULL AS DISTDISC
                           ,CLFLINE.TRCURR
                           ,CLFLINE.TRNET * (1 - CLFLINE.SIGN) AS CURR_DEBIT
                           ,CLFLINE.TRNET * CLFLINE.SIGN AS CURR_CREDIT
                           ,CLFLINE.TRNET * POWER(-1, CLFLINE.SIGN) AS CURR_NET
                           ,CLFLINE.AMOUNT * (1 - CLFLINE.SIGN) AS DEBIT
                           ,CLFLINE.AMOUNT * CLFLINE.SIGN AS CREDIT
                           ,CLFLINE.AMOUNT * POWER(-1, CLFLINE.SIGN) AS NET
                           ,CLFLINE.LINEEXP
                           ,'' AS UNIT
                     FROM LG_{0}_{1}_KSLINES KSLINES

                     LEFT JOIN LG_{0}_{1}_CLFLINE CLFLINE ON CLFLINE.SOURCEFREF = KSLINES.LOGICALREF
                     LEFT JOIN LG_{0}_CLCARD CLCARD ON CLCARD.LOGICALREF = CLFLINE.CLIENTREF

                     WHERE " + queryBuilder.GetRawSql();

            return sql;
        }

        /// <summary>
        /// Covers account lines in modules 61 and 62. They use the same roll, transaction and card
        /// joins as CekSenetBordrolari, so one row is produced per returned check or note.
        /// </summary>
        private string CekSenetCariHesabaIadeler()
        {
            var queryBuilder = new SqlConditionBuilder();
            queryBuilder.Add("CLFLINE.MODULENR IN (61, 62)");
            queryBuilder.Add("CLFLINE.CANCELLED = 0");
            queryBuilder.Add("CLFLINE.CLIENTREF = {2}");

            // TRNAME is chosen from CLFLINE.TRCODE (61 or 62), while the TRCODE column and so
            // TurNo come from CSROLL. The two can differ on the same row. LINEEXP is taken from
            // the account line, not the roll.
            string sql = @"SELECT CSROLL.LOGICALREF
                           ,CLFLINE.MODULENR
                           ,CSROLL.TRCODE
                           ,CASE WHEN CLFLINE.TRCODE = 61 THEN 'Cari Hesaba Çek İadesi'
                                 WHEN CLFLINE.TRCODE = 62 THEN 'Cari Hesaba Senet İadesi'

                                 ELSE 'Tanımlanmamış [' + CONVERT(nvarchar, CLFLINE.TRCODE) + ']'
                            END AS TRNAME
                           ,CSROLL.DATE_
                           ,0 AS TIME_
                           ,CSROLL.ROLLNO AS FICHENO
                           ,CSROLL.DOCODE
                           ,CSCARD.PORTFOYNO AS CODE
                           ,CSCARD.BANKNAME AS DEFINITION_
                           ,NULL AS AMOUNT
                           ,NULL AS PRICE
                           ,NULL AS DISTDISC
                           ,CSCARD.TRCURR
                           ,CSCARD.TRNET * (1 - CLFLINE.SIGN) AS CURR_DEBIT
                           ,CSCARD.TRNET * CLFLINE.SIGN AS CURR_CREDIT
                           ,CSCARD.TRNET * POWER(-1, CLFLINE.SIGN) AS CURR_NET
                           ,CSCARD.AMOUNT * (1 - CLFLINE.SIGN) AS DEBIT
                           ,CSCARD.AMOUNT * CLFLINE.SIGN AS CREDIT
                           ,CSCARD.AMOUNT * POWER(-1, CLFLINE.SIGN) AS NET
                           ,CLFLINE.LINEEXP
                           ,'' AS UNIT
                     FROM LG_{0}_{1}_CSROLL CSROLL

                     LEFT JOIN LG_{0}_{1}_CLFLINE CLFLINE ON CLFLINE.SOURCEFREF = CSROLL.LOGICALREF
                     LEFT JOIN LG_{0}_{1}_CSTRANS CSTRANS ON CSTRANS.ROLLREF = CSROLL.LOGICALREF
                     LEFT JOIN LG_{0}_{1}_CSCARD CSCARD ON CSCARD.LOGICALREF = CSTRANS.CSREF

                     WHERE " + queryBuilder.GetRawSql();

            return sql;
        }
    }
}
