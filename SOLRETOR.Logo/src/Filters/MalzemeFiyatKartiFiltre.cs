using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme Fiyat kartı sorgusu için filtre nesnesi
    /// </summary>
    public class MalzemeFiyatKartiFiltre : IQueryFilter
    {
        /// <summary>
        /// Kullanımda
        /// </summary>
        public bool? Kullanimda { get; set; }
        /// <summary>
        /// Türü
        /// </summary>
        public PRCLIST_PTYPE? Tur { get; set; }
        /// <summary>
        /// Malzeme Id
        /// </summary>
        public int? MalzemeId { get; set; }
        /// <summary>
        /// Cari Kodu
        /// </summary>
        public string CariKod { get; set; }
        /// <summary>
        /// Cari Özel Kodu
        /// </summary>
        public string CariOzelKod { get; set; }
        /// <summary>
        /// Cari Özel Kodu 2
        /// </summary>
        public string CariOzelKod2 { get; set; }
        /// <summary>
        /// Cari Özel Kodu 3
        /// </summary>
        public string CariOzelKod3 { get; set; }
        /// <summary>
        /// Cari Özel Kodu 4
        /// </summary>
        public string CariOzelKod4 { get; set; }
        /// <summary>
        /// Cari Özel Kodu 5
        /// </summary>
        public string CariOzelKod5 { get; set; }
        /// <summary>
        /// Malzeme Birim Id
        /// </summary>
        public int? BirimId { get; set; }
        /// <summary>
        /// Malzemeye Kullanışlı Birim Idsi
        /// </summary>
        public int? KullanilabilirBirimId { get; set; }
        /// <summary>
        /// Öncelik
        /// </summary>
        public short? Oncelik { get; set; }
        /// <summary>
        /// Öncelik İlk
        /// </summary>
        public short? OncelikIlk { get; set; }
        /// <summary>
        /// Öncelik Son
        /// </summary>
        public short? OncelikSon { get; set; }
        /// <summary>
        /// Sıralama
        /// </summary>
        public short? Siralama { get; set; }
        /// <summary>
        /// Sıralama İlk
        /// </summary>
        public short? SiralamaIlk { get; set; }
        /// <summary>
        /// Sıralama Son
        /// </summary>
        public short? SiralamaSon { get; set; }
        /// <summary>
        /// Başlangıç Tarihi İlk
        /// </summary>
        public DateTime? BaslangicTarihiIlk { get; set; }
        /// <summary>
        /// Başlangıç Tarihi Son
        /// </summary>
        public DateTime? BaslangicTarihiSon { get; set; }
        /// <summary>
        /// Bitiş Tarihi İlk
        /// </summary>
        public DateTime? BitisTarihiIlk { get; set; }
        /// <summary>
        /// Bitiş Tarihi Son
        /// </summary>
        public DateTime? BitisTarihiSon { get; set; }
        /// <summary>
        /// Grup Kodu
        /// </summary>
        public string GrupKodu { get; set; }
        /// <summary>
        /// Şube Nosu
        /// </summary>
        public List<short> Isyerleri { get; set; }
        /// <summary>
        /// E-Mağazada Erişilebilir
        /// </summary>
        public bool? EMagazadaErisilebilir { get; set; }
        /// <summary>
        /// Son İşlem Tarihinde Önce
        /// </summary>
        public DateTime? SonIslemTarihiOnce { get; set; }
        /// <summary>
        /// Son İşlem Tarihinde Sonra
        /// </summary>
        public DateTime? SonIslemTarihiSonra { get; set; }

        /// <summary>
        /// Malzeme Fiyat kartı sorgusu için filtre nesnesi yapıcı metodu
        /// </summary>
        public MalzemeFiyatKartiFiltre()
        {
            // Isyerleri starts empty rather than null so it can go straight to AddIn, where it
            // filters the BRANCH column.
            Isyerleri = new List<short>();
        }
        /// <summary>
        /// Tüm filtereleri uygular
        /// </summary>
        /// <param name="context">Ortam bilgileri</param>
        /// <param name="builder">Sorgu parçacığı oluşturucu</param>
        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            // Kullanimda uses the inverting variant on ACTIVE, the same way the material filter
            // handles Aktif.
            builder.AddEqualInvert("ACTIVE", Kullanimda);
            builder.AddEqual("PTYPE", Tur);
            builder.AddId("CARDREF", MalzemeId);
            builder.AddId("UOMREF", BirimId);
            // The exact value and the lower and upper bounds on PRIORITY are added independently,
            // e.g. OncelikIlk 2 with OncelikSon 5 keeps priorities between 2 and 5, and an Oncelik
            // outside that range returns nothing. ORDERNR below follows the same pattern.
            builder.AddEqual("PRIORITY", Oncelik);
            builder.AddMin("PRIORITY", OncelikIlk);
            builder.AddMax("PRIORITY", OncelikSon);
            builder.AddEqual("ORDERNR", Siralama);
            builder.AddMin("ORDERNR", SiralamaIlk);
            builder.AddMax("ORDERNR", SiralamaSon);
            // Start and end dates each take their own range; to find cards valid on one day, set
            // BaslangicTarihiSon and BitisTarihiIlk to that day.
            builder.AddMin("BEGDATE", BaslangicTarihiIlk);
            builder.AddMax("BEGDATE", BaslangicTarihiSon);
            builder.AddMin("ENDDATE", BitisTarihiIlk);
            builder.AddMax("ENDDATE", BitisTarihiSon);
            builder.AddLike("GRPCODE", GrupKodu, false);
            builder.AddLike("CLIENTCODE", CariKod, false);
            builder.AddLike("CLSPECODE", CariOzelKod, false);
            builder.AddLike("CLSPECODE2", CariOzelKod2, false);
            builder.AddLike("CLSPECODE3", CariOzelKod3, false);
            builder.AddLike("CLSPECODE4", CariOzelKod4, false);
            builder.AddLike("CLSPECODE5", CariOzelKod5, false);
            builder.AddIn("BRANCH", Isyerleri);
            // Same bit-4 test as the material filter: true keeps cards with the bit set, false
            // those with it clear.
            if (EMagazadaErisilebilir.HasValue)
            {
                string islec = EMagazadaErisilebilir.Value ? "<>" : "=";
                builder.Add("EXTACCESSFLAGS & 4 " + islec + " 0");
            }
            // A card never modified is judged by its creation date; once modified, only the
            // modification date counts. Both bounds are inclusive.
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
            // A null, zero or negative id adds nothing, since the lifted comparison is false.
            // Cards with UNITCONVERT 1 match whatever their unit, and this is ANDed with BirimId
            // when that is also set.
            if (KullanilabilirBirimId > 0)
                builder.Add($"(UOMREF = {KullanilabilirBirimId.Value} OR UNITCONVERT = 1)");
        }
    }
}
