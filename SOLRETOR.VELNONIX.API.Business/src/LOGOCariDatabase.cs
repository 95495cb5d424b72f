/*
 * Reads customer account cards from one company's LOGO CLCARD table, either as a filtered list or
 * as a single card by id. ToList builds its SQL in steps: a fixed base of rows with LOGICALREF
 * above 1 and ACTIVE 0, then one parameterized LIKE per filled text filter, then an optional CODE
 * IN list taken from the production database, and finally ORDER BY. The production database name
 * given to the constructor is used only for that IN list, through UretimDatabase.
 */
using SOLRETOR.VELNONIX.API.Core;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.RequestParameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.API.Business
{
    public class LOGOCariDatabase : DatabaseBaseLOGO
    {
        /// <summary>
        /// Upper bound for the inline CODE IN list. At this many codes or more, the list is dropped
        /// and the query is not narrowed by production orders: 499 codes filter the result, while
        /// exactly 500 return every matching card.
        /// </summary>
        private const int SorguyaEklenebilecekMaksimumCariKodAdedi = 500;

        /// <summary>
        /// Production working database name, handed to UretimDatabase only when the caller wants
        /// just the customers with production orders.
        /// </summary>
        private readonly string _uretimCalismaVeritabani;

        public LOGOCariDatabase(string uretimCalismaVeritabani)
        {
            _uretimCalismaVeritabani = uretimCalismaVeritabani;
        }

        /// <summary>
        /// A null parametre adds no optional filter, so every base row comes back, ordered by code.
        /// </summary>
        public List<LOGOCari> ToList(int firmaNumarasi, LOGOCariParametre parametre)
        {
            // The company number must fit in three digits because it becomes part of the table
            // name.
            if (firmaNumarasi < 0 || firmaNumarasi > 999)
                throw new ArgumentOutOfRangeException(nameof(firmaNumarasi));

            string ucHaneliFirmaNumarasi = UcHaneliFirmaNumarasiOlustur(firmaNumarasi);

            var sql = $@"
SELECT LOGICALREF AS Id
      ,CODE AS Kod
      ,DEFINITION_ AS Aciklama
      ,DEFINITION2 AS Aciklama2
      ,SPECODE AS OzelKod
      ,SPECODE2 AS OzelKod2
      ,SPECODE3 AS OzelKod3
      ,SPECODE4 AS OzelKod4
      ,SPECODE5 AS OzelKod5
FROM LG_{ucHaneliFirmaNumarasi}_CLCARD
WHERE LOGICALREF > 1 AND
      ACTIVE = 0";

            var parametreler = new List<Core.MsSQL.DbParameter>();

            if (parametre != null)
            {
                // Each filled text filter adds one AND clause with its own named parameter. The
                // user's * wildcard becomes SQL %, so 120* turns into 120% and matches codes that
                // start with 120. Blank or whitespace-only values add nothing.
                if (!string.IsNullOrWhiteSpace(parametre.Kod))
                {
                    sql += " AND CODE LIKE @kod";
                    parametreler.Add(new Core.MsSQL.DbParameter("@kod", parametre.Kod.Replace("*", "%")));
                }

                if (!string.IsNullOrWhiteSpace(parametre.Aciklama))
                {
                    sql += " AND DEFINITION_ LIKE @aciklama";
                    parametreler.Add(new Core.MsSQL.DbParameter("@aciklama", parametre.Aciklama.Replace("*", "%")));
                }

                if (!string.IsNullOrWhiteSpace(parametre.OzelKod))
                {
                    sql += " AND SPECODE LIKE @ozelKod";
                    parametreler.Add(new Core.MsSQL.DbParameter("@ozelKod", parametre.OzelKod.Replace("*", "%")));
                }

                if (!string.IsNullOrWhiteSpace(parametre.OzelKod2))
                {
                    sql += " AND SPECODE2 LIKE @ozelKod2";
                    parametreler.Add(new Core.MsSQL.DbParameter("@ozelKod2", parametre.OzelKod2.Replace("*", "%")));
                }

                if (!string.IsNullOrWhiteSpace(parametre.OzelKod3))
                {
                    sql += " AND SPECODE3 LIKE @ozelKod3";
                    parametreler.Add(new Core.MsSQL.DbParameter("@ozelKod3", parametre.OzelKod3.Replace("*", "%")));
                }

                if (!string.IsNullOrWhiteSpace(parametre.OzelKod4))
                {
                    sql += " AND SPECODE4 LIKE @ozelKod4";
                    parametreler.Add(new Core.MsSQL.DbParameter("@ozelKod4", parametre.OzelKod4.Replace("*", "%")));
                }

                if (!string.IsNullOrWhiteSpace(parametre.OzelKod5))
                {
                    sql += " AND SPECODE5 LIKE @ozelKod5";
                    parametreler.Add(new Core.MsSQL.DbParameter("@ozelKod5", parametre.OzelKod5.Replace("*", "%")));
                }

                // Null or false leaves this filter off; only true triggers the extra lookup in the
                // production database.
                if (parametre.SadeceUretimEmriOlanlar != null && parametre.SadeceUretimEmriOlanlar.Value)
                {
                    var uretimDatabase = new UretimDatabase(_uretimCalismaVeritabani);

                    // With no such customers, ToList returns an empty list without querying LOGO
                    // at all.
                    var cariKodlari = uretimDatabase.UretimeTanimliCariKodlariAl(sadeceIslenmemisUretimler: true);
                    // The codes are inlined as quoted SQL literals rather than parameters, so each
                    // inner quote is doubled: AB'C becomes 'AB''C'.
                    cariKodlari = cariKodlari.Select(x => "'" + x.Replace("'", "''") + "'").ToList();

                    // önlem olarak, 500 limitini aşarsa hepsini getirsin diye ekledim.
                    // yani 500 den az cari kod olursa, filtreleme yapsın
                    // aksi halde, tüm carileri getirsin
                    if (cariKodlari.Count == 0)
                        return new List<LOGOCari>();
                    else if (cariKodlari.Count < SorguyaEklenebilecekMaksimumCariKodAdedi)
                    {
                        sql += " AND CODE IN (" + string.Join(",", cariKodlari) + ")";
                    }
                }
            }

            // ORDER BY must come last because every filter above is appended as a further AND
            // clause.
            sql += " ORDER BY CODE";

            return Database.Read<LOGOCari>(sql, parametreler.ToArray());
        }

        /// <summary>
        /// Looks up one card by LOGICALREF without the ACTIVE filter and returns null when no row
        /// matches.
        /// </summary>
        public LOGOCari FirstOrDefault(int firmaNumarasi, int id)
        {
            if (firmaNumarasi < 0 || firmaNumarasi > 999)
                throw new ArgumentOutOfRangeException(nameof(firmaNumarasi));

            string ucHaneliFirmaNumarasi = UcHaneliFirmaNumarasiOlustur(firmaNumarasi);

            var sql = $@"
SELECT LOGICALREF AS Id
      ,CODE AS Kod
      ,DEFINITION_ AS Aciklama
      ,DEFINITION2 AS Aciklama2
      ,SPECODE AS OzelKod
      ,SPECODE2 AS OzelKod2
      ,SPECODE3 AS OzelKod3
      ,SPECODE4 AS OzelKod4
      ,SPECODE5 AS OzelKod5
FROM LG_{ucHaneliFirmaNumarasi}_CLCARD
WHERE LOGICALREF = ${id}";

            return Database.Read<LOGOCari>(sql).FirstOrDefault();
        }
    }
}
