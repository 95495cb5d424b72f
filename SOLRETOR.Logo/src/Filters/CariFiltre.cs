using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Cari listeleme filtreleri
    /// </summary>
    public class CariFiltre : IQueryFilter, ISortableFilter
    {
        /// <summary>
        /// Cari Id'leri
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Kodu
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Ünvanı
        /// </summary>
        public string Unvan { get; set; }

        /// <summary>
        /// Ünvanı2
        /// </summary>
        public string Unvan2 { get; set; }

        /// <summary>
        /// Özel kod
        /// </summary>
        public string OzelKod { get; set; }
        /// <summary>
        /// Özel kod 2
        /// </summary>
        public string OzelKod2 { get; set; }
        /// <summary>
        /// Özel kod 3
        /// </summary>
        public string OzelKod3 { get; set; }
        /// <summary>
        /// Özel kod 4
        /// </summary>
        public string OzelKod4 { get; set; }
        /// <summary>
        /// Özel kod 5
        /// </summary>
        public string OzelKod5 { get; set; }

        /// <summary>
        /// E-iş kodu
        /// </summary>
        public string EIsKodu { get; set; }
        /// <summary>
        /// Mağazada erişilebilir kartlar listesinde gözüksün mü?
        /// </summary>
        public bool? EMagazadaErisilebilir { get; set; }

        /// <summary>
        /// Personel masrafı mı?
        /// </summary>
        public bool? PersonelMasrafi { get; set; }

        /// <summary>
        /// Kayıt aktif mi?
        /// </summary>
        public bool? Aktif { get; set; }

        /// <summary>
        /// Satış elemanı id
        /// </summary>
        public int? SatisElemaniId { get; set; }

        /// <summary>
        /// Cari türleri
        /// </summary>
        public List<CLCARD_CARDTYPE> Turler { get; set; }

        /// <summary>
        /// Son işlemi bu tarihte veya öncesinde olan kayıtlar
        /// </summary>
        public System.DateTime? SonIslemTarihiOnce { get; set; }
        /// <summary>
        /// Son işlemi bu tarihte veya sonrasında olan kayıtlar
        /// </summary>
        public System.DateTime? SonIslemTarihiSonra { get; set; }

        /// <summary>
        /// Cari veya sevkiyat adresinde bu il kodu aransın
        /// </summary>
        public string CariVeyaSevkiyatAdresiIlKodu { get; set; }
        /// <summary>
        /// Cari veya sevkiyat adresinde bu il açıklaması aransın
        /// </summary>
        public string CariVeyaSevkiyatAdresiIlAciklama { get; set; }
        /// <summary>
        /// Cari veya sevkiyat adresinde bu ilçe kodu aransın
        /// </summary>
        public string CariVeyaSevkiyatAdresiIlceKodu { get; set; }
        /// <summary>
        /// Cari veya sevkiyat adresinde bu ilçe açıklaması aransın
        /// </summary>
        public string CariVeyaSevkiyatAdresiIlceAciklama { get; set; }
        /// <summary>
        /// Cari veya sevkiyat adresinde bu adres aransın
        /// </summary>
        public string AraCariVeyaSevkiyatAdresiAdres { get; set; }

        /// <summary>
        /// Sıralama alanı
        /// </summary>
        public CariSiralamaAlani? Sirala { get; set; }
        /// <summary>
        /// Sıralama yönü
        /// </summary>
        public SiralamaYonu? SiralamaYonu { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public CariFiltre()
        {
            // Both lists start empty so AddIn and the Cast below never see null.
            Idler = new List<int>();
            Turler = new List<CLCARD_CARDTYPE>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            //LOGICALREF 1 sefer kartıdır
            builder.Add("LOGICALREF > 1");

            // The LOGICALREF > 1 condition above always applies, so asking for Id 1 here still
            // returns nothing.
            builder.AddIn("LOGICALREF", Idler);
            builder.AddLike("CODE", Kod,wrapWithPerc:false);
            // Only the two title fields are wrapped in percent signs, so they match anywhere in
            // the text; the codes below match only the caller's pattern.
            builder.AddLike("DEFINITION_", Unvan, wrapWithPerc: true);
            builder.AddLike("DEFINITION2", Unvan2, wrapWithPerc: true);
            builder.AddLike("SPECODE", OzelKod, wrapWithPerc: false);
            builder.AddLike("SPECODE2", OzelKod2,wrapWithPerc:false);
            builder.AddLike("SPECODE3", OzelKod3,wrapWithPerc:false);
            builder.AddLike("SPECODE4", OzelKod4,wrapWithPerc:false);
            builder.AddLike("SPECODE5", OzelKod5,wrapWithPerc:false);
            builder.AddLike("LOGOID", EIsKodu,wrapWithPerc:false);
            // ACTIVE is compared with the inverted flag, so Aktif = true looks for the stored
            // value that means active in this column.
            builder.AddEqualInvert("ACTIVE", Aktif);

            // The enum values are cast to short for the IN list, so the CARDTYPE numbers must stay
            // equal to the enum values.
            builder.AddIn("CARDTYPE", Turler.Cast<short>());

            // Only bit 1 of EXTACCESSFLAGS is tested; other bits in the mask do not affect the
            // result.
            if (EMagazadaErisilebilir != null)
            {
                if (EMagazadaErisilebilir == true)
                    builder.Add("EXTACCESSFLAGS & 1 <> 0 ");
                else
                    builder.Add("EXTACCESSFLAGS & 1 = 0 ");
            }

            builder.AddEqual("PERSONELCOSTS", PersonelMasrafi);

            // A null or non-positive id adds no condition. The id is put into the SQL as a number,
            // so it needs no escaping.
            if (SatisElemaniId > 0)
            {
                // A customer matches if any salesman relation row links it, so one customer may
                // match several salesmen.
                builder.Add($"LOGICALREF IN (SELECT CLIENTREF FROM {context.Table<LG_FFF_SLSCLREL>()} WHERE SALESMANREF = {SatisElemaniId})");
            }

            if (SonIslemTarihiOnce != null)
            {
                var tarih = builder.DateTimeToString(SonIslemTarihiOnce.Value);
                builder.Add($@"((CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE <= '{tarih}') OR (CAPIBLOCK_MODIFIEDDATE <= '{tarih}'))");
            }
            if (SonIslemTarihiSonra != null)
            {
                var tarih = builder.DateTimeToString(SonIslemTarihiSonra.Value);
                builder.Add($@"((CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE >= '{tarih}') OR (CAPIBLOCK_MODIFIEDDATE >= '{tarih}'))");
            }

            // Whitespace-only values add no condition. The code fields are escaped and matched
            // exactly, either on the card address or on any of its shipping addresses.
            if(!string.IsNullOrWhiteSpace(CariVeyaSevkiyatAdresiIlKodu))
            {
                string keyword = builder.EscapeString(CariVeyaSevkiyatAdresiIlKodu);
                builder.Add($"(CITYCODE = '{keyword}' OR LOGICALREF IN (SELECT CLIENTREF FROM {context.Table<LG_FFF_SHIPINFO>()} WHERE CITYCODE = '{keyword}'))");
            }
            if(!string.IsNullOrWhiteSpace(CariVeyaSevkiyatAdresiIlAciklama))
            {
                // Description and address fields use LIKE with no added wildcards, so the caller's
                // pattern decides how loose the match is.
                string keyword = builder.EscapeLikeString(CariVeyaSevkiyatAdresiIlAciklama);
                builder.Add($"(CITY LIKE '{keyword}' OR LOGICALREF IN (SELECT CLIENTREF FROM {context.Table<LG_FFF_SHIPINFO>()} WHERE CITY LIKE '{keyword}'))");
            }
            if(!string.IsNullOrWhiteSpace(CariVeyaSevkiyatAdresiIlceKodu))
            {
                string keyword = builder.EscapeString(CariVeyaSevkiyatAdresiIlceKodu);
                builder.Add($"(TOWNCODE = '{keyword}' OR LOGICALREF IN (SELECT CLIENTREF FROM {context.Table<LG_FFF_SHIPINFO>()} WHERE TOWNCODE = '{keyword}'))");
            }
            if(!string.IsNullOrWhiteSpace(CariVeyaSevkiyatAdresiIlceAciklama))
            {
                string keyword = builder.EscapeLikeString(CariVeyaSevkiyatAdresiIlceAciklama);
                builder.Add($"(TOWN LIKE '{keyword}' OR LOGICALREF IN (SELECT CLIENTREF FROM {context.Table<LG_FFF_SHIPINFO>()} WHERE TOWN LIKE '{keyword}'))");
            }
            if(!string.IsNullOrWhiteSpace(AraCariVeyaSevkiyatAdresiAdres))
            {
                string keyword = builder.EscapeLikeString(AraCariVeyaSevkiyatAdresiAdres);
                // A match in either address line, on the card or on any shipping address, is
                // enough.
                builder.Add($"(ADDR1 LIKE '{keyword}' OR ADDR2 LIKE '{keyword}' OR LOGICALREF IN (SELECT CLIENTREF FROM {context.Table<LG_FFF_SHIPINFO>()} WHERE ADDR1 LIKE '{keyword}' OR ADDR2 LIKE '{keyword}'))");
            }
        }

        /// <inheritdoc cref="ISortableFilter"/>
        public void ApplySorting(IOrderable query)
        {
            // Any direction other than Azalan, including null, sorts ascending.
            var sortExpr = GetSortExpression();

            if (SiralamaYonu == Filters.SiralamaYonu.Azalan)
                query.OrderByDescending(sortExpr);
            else
                query.OrderBy(sortExpr);
        }

        private string GetSortExpression()
        {
            // Sort columns are prefixed with CLCARD, so the list query must use that table name or
            // alias.
            switch (Sirala)
            {
                case CariSiralamaAlani.Id:
                    return "CLCARD.LOGICALREF";
                case CariSiralamaAlani.Kod:
                    return "CLCARD.CODE";
                case CariSiralamaAlani.Unvan:
                    return "CLCARD.DEFINITION_";
                case CariSiralamaAlani.Unvan2:
                    return "CLCARD.DEFINITION2";
                // A null or unknown sort field falls back to sorting by code.
                default:
                    return "CLCARD.CODE";
            }
        }
    }
}
