/*
 * Reads and writes order slip rows in the ORFICHE table, building every query through the fluent
 * query builder and the Insert, Update, Database and TableName helpers inherited from
 * PeriodRepositoryBase. Lookups return either raw LG_FFF_PP_ORFICHE rows or the flattened
 * SiparisFisi view, which joins each slip to its customer, shipping address, project, salesman and
 * creating user. IlIlceBul reuses the same filter to count slips per city and town, while Ekle,
 * Guncelle and Sil change one row at a time. The class keeps no state of its own, so its methods
 * can be called in any order.
 */
using System;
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
    /// Sipariş fişleri veri işlemlerini gerçekleştirir
    /// </summary>
    public class LG_FFF_PP_ORFICHERepository : PeriodRepositoryBase
    {
        /// <summary>
        /// <see cref="LG_FFF_PP_ORFICHERepository"/> sınıfını başlatır
        /// </summary>
        public LG_FFF_PP_ORFICHERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public List<LG_FFF_PP_ORFICHE> Bul(SiparisFisiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            
            // Returns every row the filter matches, unpaged and in whatever order the database
            // yields, since no OrderBy is added.
            return Select().From<LG_FFF_PP_ORFICHE>("ORFICHE")
                .Where(filtre)
                .ToList<LG_FFF_PP_ORFICHE>();
        }

        public SayfaListe<LG_FFF_PP_ORFICHE> Bul(SiparisFisiSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            
            // A fixed LOGICALREF order keeps page boundaries stable between calls; without it the
            // same slip could land on two pages or on none.
            return Select().From<LG_FFF_PP_ORFICHE>("ORFICHE")
                .Where(filtre)
                .OrderBy("LOGICALREF")
                .ToPaginatedList<LG_FFF_PP_ORFICHE>(filtre);
        }

        public SayfaListe<SiparisFisi> ViewBul(SiparisFisiSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // All joins are left joins, so a slip with no matching customer, address, project,
            // salesman or creator row is still listed. City and town come from the customer card
            // CLCARD when SHIPINFOREF is 0 and from the joined SHIPINFO row for any other value;
            // for example, SHIPINFOREF 0 with customer city Ankara gives Il = Ankara.
            return CreateSelectQueryBuilder()
                .Select("ORFICHE", "LOGICALREF", "Id")
                .Select("ORFICHE", "TRCODE", "Tur")
                .Select("ORFICHE", "STATUS", "OnayBilgisi")
                .Select("ORFICHE", "FICHENO", "FisNo")
                .Select("ORFICHE", "DATE_", "Tarih")
                .Select("ORFICHE", "TIME_", "Zaman")
                .Select("ORFICHE", "DOCODE", "BelgeNo")
                .Select("ORFICHE", "SPECODE", "OzelKod")
                .Select("ORFICHE", "CLIENTREF", "CariId")
                .Select("CLCARD", "CODE", "CariKod", string.Empty)
                .Select("CLCARD", "DEFINITION_", "CariUnvan", string.Empty)
                .Select("ORFICHE", "SHIPINFOREF", "SevkiyatAdresiId")
                .Select("SHIPINFO", "CODE", "SevkiyatAdresiKod", string.Empty)
                .Select("SHIPINFO", "NAME", "SevkiyatAdresiAciklama", string.Empty)
                .Select(null, "CASE WHEN ORFICHE.SHIPINFOREF = 0 THEN CLCARD.CITY ELSE SHIPINFO.CITY END", "Il", string.Empty)
                .Select(null, "CASE WHEN ORFICHE.SHIPINFOREF = 0 THEN CLCARD.TOWN ELSE SHIPINFO.TOWN END", "Ilce", string.Empty)
                .Select("ORFICHE", "CUSTORDNO", "MusteriSiparisNo")
                .Select("PROJECT", "CODE", "ProjeKodu", string.Empty)
                .Select("PROJECT", "NAME", "ProjeAciklamasi", string.Empty)
                .Select("SLSMAN", "CODE", "SatisElemaniKodu", string.Empty)
                .Select("SLSMAN", "DEFINITION_", "SatisElemaniAciklamasi", string.Empty)
                .Select("CAPIUSER", "NAME", "OlusturanKullanici", string.Empty)
                .Select("ORFICHE", "NETTOTAL", "NetTutar")
                .From<LG_FFF_PP_ORFICHE>("ORFICHE")
                .LeftJoin<LG_FFF_CLCARD>("CLCARD", "CLCARD.LOGICALREF = ORFICHE.CLIENTREF")
                .LeftJoin<LG_FFF_SHIPINFO>("SHIPINFO", "SHIPINFO.LOGICALREF = ORFICHE.SHIPINFOREF")
                .LeftJoin<LG_FFF_PROJECT>("PROJECT", "PROJECT.LOGICALREF = ORFICHE.PROJECTREF")
                .LeftJoin<LG_SLSMAN>("SLSMAN", "SLSMAN.LOGICALREF = ORFICHE.SALESMANREF")
                .LeftJoin<L_CAPIUSER>("CAPIUSER", "CAPIUSER.NR = ORFICHE.CAPIBLOCK_CREATEDBY")
                .Where(filtre)
                .OrderBy("ORFICHE.LOGICALREF")
                .ToPaginatedList<SiparisFisi>(filtre);
        }

        public List<SiparisIlIlce> IlIlceBul(SiparisFisiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // The filtered query is only rendered to SQL text with ToSql, not run, so it can be
            // nested as the derived table T below; its city and town follow the same SHIPINFOREF
            // rule as ViewBul.
            var filteredQuery = CreateSelectQueryBuilder()
                .Select(null, "CASE WHEN ORFICHE.SHIPINFOREF = 0 THEN CLCARD.CITY ELSE SHIPINFO.CITY END", "Il", string.Empty)
                .Select(null, "CASE WHEN ORFICHE.SHIPINFOREF = 0 THEN CLCARD.TOWN ELSE SHIPINFO.TOWN END", "Ilce", string.Empty)
                .From<LG_FFF_PP_ORFICHE>("ORFICHE")
                .LeftJoin<LG_FFF_CLCARD>("CLCARD", "CLCARD.LOGICALREF = ORFICHE.CLIENTREF")
                .LeftJoin<LG_FFF_SHIPINFO>("SHIPINFO", "SHIPINFO.LOGICALREF = ORFICHE.SHIPINFOREF")
                .Where(filtre).ToSql();

            // Counts slips per city and town pair: two matching slips in Izmir/Bornova and one in
            // Bursa/Nilufer give (Bursa, Nilufer, 1) then (Izmir, Bornova, 2). Slips whose city
            // and town are both null are grouped together into one row.
            var sql = @"
SELECT T.Il, T.Ilce, COUNT(*) AS SiparisAdedi
FROM (" + filteredQuery + @") T
GROUP BY T.Il, T.Ilce
ORDER BY T.Il, T.Ilce";
            
            return Database.ExecuteList<SiparisIlIlce>(sql, null);
        }

        public LG_FFF_PP_ORFICHE IdIleBul(int id)
        {
            Check.Reference(id, nameof(id));

            return Select().From<LG_FFF_PP_ORFICHE>()
                .Where($"LOGICALREF = {id}")
                .FirstOrDefault<LG_FFF_PP_ORFICHE>();
        }

        public LG_FFF_PP_ORFICHE FisNumarasiIleBul(string ficheNo, ORFICHE_TRCODE? trcode = null)
        {
            Check.NotNull(ficheNo, nameof(ficheNo));

            // Beyond the null check, this rejects an empty or whitespace-only slip number before
            // any query is built.
            if (string.IsNullOrWhiteSpace(ficheNo))
            {
                throw new InvalidOperationException("Fiş numarası parametresi boş olamaz");
            }

            // FICHENO and TRCODE are each added as an equality condition in their own Where call.
            // Only the first matching row is returned and no OrderBy is set, so if several slips
            // share a number, which one comes back depends on the database's row order.
            return Select().From<LG_FFF_PP_ORFICHE>()
                .Where(x =>
                {
                    x.AddEqual("FICHENO", ficheNo);
                })
                .Where(x =>
                {
                    x.AddEqual("TRCODE", trcode);
                })
                .FirstOrDefault<LG_FFF_PP_ORFICHE>();
        }

        public void Ekle(LG_FFF_PP_ORFICHE orfiche)
        {
            Check.NotNull(orfiche, nameof(orfiche));

            Insert(orfiche);
        }
        
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            
            // Removes only the slip row itself; its ORFLINE lines and any other linked rows are
            // not touched by this statement.
            var sql = $"DELETE FROM {TableName<LG_FFF_PP_ORFICHE>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(sql, null);
        }

        public void Guncelle(LG_FFF_PP_ORFICHE orfiche)
        {
            Check.NotNull(orfiche, nameof(orfiche));
            // The LOGICALREF is checked as well as the object, since that value ties the record to
            // an existing slip row.
            Check.Reference(orfiche.LOGICALREF, nameof(orfiche.LOGICALREF));

            Update(orfiche);
        }
    }
}
