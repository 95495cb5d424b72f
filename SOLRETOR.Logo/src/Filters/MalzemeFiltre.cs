using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme sorgusu için filtre nesnesi
    /// </summary>
    public class MalzemeFiltre : IQueryFilter, ISortableFilter
    {
        /// <summary>
        /// Malzeme Idleri
        /// </summary>
        public List<int> Idler { get; set; }
        /// <summary>
        /// Malzeme Türü
        /// </summary>
        public ITEMS_CARDTYPE? Tur { get; set; }
        /// <summary>
        /// Malzeme Kodu
        /// </summary>
        public string Kod { get; set; }
        /// <summary>
        /// Malzeme Kodları
        /// </summary>
        public List<string> Kodlar { get; set; }
        /// <summary>
        /// Malzeme Açıklaması
        /// </summary>
        public string Aciklama { get; set; }
        /// <summary>
        /// Malzeme Açıklaması 2
        /// </summary>
        public string Aciklama2 { get; set; }
        /// <summary>
        /// Malzeme Açıklaması 3
        /// </summary>
        public string Aciklama3 { get; set; }
        /// <summary>
        /// Malzeme Grup Kodu
        /// </summary>
        public string GrupKodu { get; set; }
        /// <summary>
        /// Malzeme Grup Kodları
        /// </summary>
        public List<string> GrupKodlari { get; set; }
        /// <summary>
        /// Malzeme Özel Kodu
        /// </summary>
        public string OzelKod { get; set; }
        /// <summary>
        /// Malzeme Özel Kodları
        /// </summary>
        public List<string> OzelKodlar { get; set; }
        /// <summary>
        /// Malzeme Özel Kodu 2
        /// </summary>
        public string OzelKod2 { get; set; }
        /// <summary>
        /// Malzeme Özel Kodu 3
        /// </summary>
        public string OzelKod3 { get; set; }
        /// <summary>
        /// Malzeme Özel Kodu 4
        /// </summary>
        public string OzelKod4 { get; set; }
        /// <summary>
        /// Malzeme Özel Kodu 5
        /// </summary>
        public string OzelKod5 { get; set; }
        /// <summary>
        /// E-Mağazada Erişilebilir
        /// </summary>
        public bool? EMagazadaErisilebilir { get; set; }
        /// <summary>
        /// Malzeme Barkodu
        /// </summary>
        public string Barkod { get; set; }
        /// <summary>
        /// Varyantli
        /// </summary>
        public bool? Varyantli { get; set; }
        /// <summary>
        /// Malzeme Üretici Kodu
        /// </summary>
        public string UreticiKodu { get; set; }
        /// <summary>
        /// Aktif
        /// </summary>
        public bool? Aktif { get; set; }
        /// <summary>
        /// Geniş Arama Değeri
        /// </summary>
        public string Ara { get; set; }
        /// <summary>
        /// Geniş Arama Değerleri
        /// </summary>
        public List<string> Aramalar { get; set; }
        /// <summary>
        /// Son İslem Tarihinden önce (eşit veya küçük) olan malzemeler
        /// </summary>
        public DateTime? SonIslemTarihiOnce { get; set; }
        /// <summary>
        /// Son İslem Tarihinden sonra (eşit veya büyük) olan malzemeler
        /// </summary>
        public DateTime? SonIslemTarihiSonra { get; set; }
        /// <summary>
        /// Siralama Alanı
        /// </summary>
        public MalzemeSiralamaAlani? Sirala { get; set; }
        /// <summary>
        /// Sıralama Yönü
        /// </summary>
        public SiralamaYonu? SiralamaYonu { get; set; }
        /// <summary>
        /// Malzeme sorgusu için filtre nesnesi yapıcı metodu
        /// </summary>
        public MalzemeFiltre()
        {
            // Lists start empty rather than null; ApplyFilters reads Aramalar with LINQ and would
            // throw on null.
            Idler = new List<int>();
            Kodlar = new List<string>();
            Aramalar = new List<string>();
            GrupKodlari = new List<string>();
            OzelKodlar = new List<string>();
        }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // Always added, so rows with LOGICALREF 0 or 1 are never returned, even when their ids
            // are listed in Idler.
            builder.Add("ITEMS.LOGICALREF > 1");
            builder.AddIn("ITEMS.LOGICALREF", Idler);
            builder.AddEqual("ITEMS.CARDTYPE", Tur);
            // Kod is a LIKE match while Kodlar is an exact IN list; setting both applies both.
            builder.AddLike("ITEMS.CODE", Kod, false);
            builder.AddIn("ITEMS.CODE", Kodlar);
            // The three descriptions map to NAME, NAME3 and NAME4, in that order.
            builder.AddLike("ITEMS.NAME", Aciklama, true);
            builder.AddLike("ITEMS.NAME3", Aciklama2, true);
            builder.AddLike("ITEMS.NAME4", Aciklama3, true);
            builder.AddLike("ITEMS.STGRPCODE", GrupKodu, false);
            builder.AddLike("ITEMS.SPECODE", OzelKod, false);
            builder.AddIn("ITEMS.STGRPCODE", GrupKodlari);
            builder.AddIn("ITEMS.SPECODE", OzelKodlar);
            builder.AddLike("ITEMS.SPECODE2", OzelKod2, false);
            builder.AddLike("ITEMS.SPECODE3", OzelKod3, false);
            builder.AddLike("ITEMS.SPECODE4", OzelKod4, false);
            builder.AddLike("ITEMS.SPECODE5", OzelKod5, false);
            builder.AddEqual("ITEMS.CANCONFIGURE", Varyantli);
            builder.AddLike("ITEMS.PRODUCERCODE", UreticiKodu, false);
            // Aktif goes through the inverting variant, unlike Varyantli just above, which uses
            // AddEqual.
            builder.AddEqualInvert("ITEMS.ACTIVE", Aktif);
            // Tests bit 4 of EXTACCESSFLAGS: true keeps rows with the bit set, false rows with it
            // clear, null adds nothing. E.g. flags 6 give 6 & 4 = 4 and match true; flags 3 give 0
            // and match false.
            if (EMagazadaErisilebilir.HasValue)
            {
                string operand = EMagazadaErisilebilir.Value ? "<>" : "=";
                builder.Add("ITEMS.EXTACCESSFLAGS & 4 " + operand + " 0 ");
            }
            // A whitespace-only barcode is ignored. The barcode is compared with equals, not LIKE,
            // against the unit barcode table, and matching items are found through ITEMREF.
            if (!string.IsNullOrWhiteSpace(Barkod))
            {
                ParameterHelper parameterHelper = new ParameterHelper();
                builder.Add("ITEMS.LOGICALREF IN (SELECT ITEMREF FROM " + context.Table<LG_FFF_UNITBARCODE>() + " WHERE BARCODE = '" + parameterHelper.EscapeLikeString(Barkod) + "')");
            }
            if (!string.IsNullOrWhiteSpace(Ara))
            {
                builder.Add(AramaKosulu(Ara));
            }
            // Blank entries are dropped and the rest are ORed inside one parenthesised group, so
            // one matching term is enough while the group is still ANDed with every other
            // condition. An all-blank list adds nothing.
            List<string> aramalarKosul = Aramalar.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => AramaKosulu(x)).ToList();
            if (aramalarKosul.Count > 0)
            {
                builder.Add("(" + string.Join(" OR ", aramalarKosul) + ")");
            }
            // CAPIBLOCK columns are unqualified here, unlike the ITEMS-qualified ones above. A
            // card never modified is judged by its creation date; both bounds are inclusive.
            if (SonIslemTarihiOnce.HasValue)
            {
                string parametre = builder.DateTimeToString(SonIslemTarihiOnce.Value);
                builder.Add("((CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE <= '" + parametre + "') OR (CAPIBLOCK_MODIFIEDDATE <= '" + parametre + "'))");
            }
            if (SonIslemTarihiSonra.HasValue)
            {
                string parametre = builder.DateTimeToString(SonIslemTarihiSonra.Value);
                builder.Add("((CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE >= '" + parametre + "') OR (CAPIBLOCK_MODIFIEDDATE >= '" + parametre + "'))");
            }
        }
        /// <summary>
        /// Arama Koşulunu Döndürür
        /// </summary>
        /// <param name="arama">Aranacak değer</param>
        /// <returns></returns>
        private static string AramaKosulu(string arama)
        {
            // The escaped text is wrapped in wildcards, so it may match anywhere within each field.
            // The CI_AI collation makes all ten comparisons ignore case and accents.
            ParameterHelper parameterHelper = new ParameterHelper();
            string karsilastirilacak = "%" + parameterHelper.EscapeLikeString(arama) + "%";
            return "(ITEMS.CODE COLLATE Latin1_General_CI_AI " + "LIKE '" + karsilastirilacak + "' OR ITEMS.NAME COLLATE Latin1_General_CI_AI LIKE '" + karsilastirilacak + "' OR ITEMS.NAME3 COLLATE Latin1_General_CI_AI " + "LIKE '" + karsilastirilacak + "' OR ITEMS.NAME4 COLLATE Latin1_General_CI_AI LIKE '" + karsilastirilacak + "' OR ITEMS.STGRPCODE COLLATE " + "Latin1_General_CI_AI LIKE '" + karsilastirilacak + "' OR ITEMS.SPECODE COLLATE Latin1_General_CI_AI LIKE '" + karsilastirilacak + "' " + "OR ITEMS.SPECODE2 COLLATE Latin1_General_CI_AI LIKE '" + karsilastirilacak + "' OR ITEMS.SPECODE3 COLLATE Latin1_General_CI_AI " + "LIKE '" + karsilastirilacak + "' OR ITEMS.SPECODE4 COLLATE Latin1_General_CI_AI LIKE '" + karsilastirilacak + "' OR ITEMS.SPECODE5 COLLATE " + "Latin1_General_CI_AI LIKE '" + karsilastirilacak + "')";
        }
        /// <summary>
        /// Sıralamanı Uygular
        /// </summary>
        /// <param name="query">Sıralamayı uygulanacak sorgu nesnesi</param>
        public void ApplySorting(IOrderable query)
        {
            // Only one sort key is produced; a null SiralamaYonu sorts ascending.
            string siralama = GetSortExpression();
            if (SiralamaYonu == Filters.SiralamaYonu.Azalan)
                query.OrderByDescending(siralama);
            else
                query.OrderBy(siralama);
        }
        /// <summary>
        /// Sıralama alanından, sıralama ifadesini döndürür
        /// </summary>
        /// <returns>Sıralama ifadesi</returns>
        private string GetSortExpression()
        {
            switch (Sirala)
            {
                case MalzemeSiralamaAlani.Id:
                    return "ITEMS.LOGICALREF";
                case MalzemeSiralamaAlani.Kod:
                    return "ITEMS.CODE";
                case MalzemeSiralamaAlani.Aciklama:
                    return "ITEMS.NAME";
                case MalzemeSiralamaAlani.Aciklama2:
                    return "ITEMS.NAME3";
                case MalzemeSiralamaAlani.Aciklama3:
                    return "ITEMS.NAME4";
                case MalzemeSiralamaAlani.Tur:
                    return "ITEMS.CARDTYPE";
                case MalzemeSiralamaAlani.Izleme:
                    return "ITEMS.TRACKTYPE";
                case MalzemeSiralamaAlani.AnaBirim:
                    return "ITEMS.UNITSETREF";
                case MalzemeSiralamaAlani.OzelKod:
                    return "ITEMS.SPECODE";
                case MalzemeSiralamaAlani.OzelKod2:
                    return "ITEMS.SPECODE2";
                case MalzemeSiralamaAlani.OzelKod3:
                    return "ITEMS.SPECODE3";
                case MalzemeSiralamaAlani.OzelKod4:
                    return "ITEMS.SPECODE4";
                case MalzemeSiralamaAlani.OzelKod5:
                    return "ITEMS.SPECODE5";
                case MalzemeSiralamaAlani.Varyantli:
                    return "ITEMS.CANCONFIGURE";
                case MalzemeSiralamaAlani.GrupKodu:
                    return "ITEMS.STGRPCODE";
                // A null Sirala or an unlisted value sorts by code, the same as the Kod case.
                default:
                    return "ITEMS.CODE";
            }
        }
    }
}
