using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Birim barkodu arama filtreleri
    /// </summary>
    public class BarkodFiltre : IQueryFilter
    {
        /// <summary>
        /// Birim barkodu Id'leri
        /// </summary>
        public List<int> Idler { get; set; }
        /// <summary>
        /// Malzeme Id'leri
        /// </summary>
        public List<int> MalzemeIdleri { get; set; }
        /// <summary>
        /// Birim Id'leri
        /// </summary>
        public List<int> BirimIdleri { get; set; }
        /// <summary>
        /// Satır nolar
        /// </summary>
        public List<short> SatirNumaralari { get; set; }

        /// <summary>
        /// Barkod
        /// </summary>
        public string Barkod { get; set; }

        /// <summary>
        /// Barkod türü
        /// </summary>
        public UNITBARCODE_TYP? Tur { get; set; }

        /// <summary>
        /// Malzeme bilgilerini de getirir mi?
        /// </summary>
        public bool? MalzemeleriDahilEt { get; set; }
        /// <summary>
        /// Birim bilgilerini de getirir mi?
        /// </summary>
        public bool? BirimleriDahilEt { get; set; }

        /// <summary>
        /// Son işlemi bu tarihte veya öncesinde olan kayıtlar
        /// </summary>
        public DateTime? SonIslemTarihiOnce { get; set; }
        /// <summary>
        /// Son işlemi bu tarihte veya sonrasında olan kayıtlar
        /// </summary>
        public DateTime? SonIslemTarihiSonra { get; set; }

        /// <summary>
        /// filtreli sınıfın yeni bir örneğini başlatır
        /// </summary>
        public BarkodFiltre()
        {
            // All lists start empty so that AddIn never receives null and a caller can add to them
            // without first creating them.
            Idler = new List<int>();
            MalzemeIdleri = new List<int>();
            BirimIdleri = new List<int>();
            SatirNumaralari = new List<short>();
        }

        /// <inheritdoc />
        public void ApplyFilters(QueryContext context, Core.Sql.SqlConditionBuilder builder)
        {
            builder.AddIn("LOGICALREF", Idler);
            builder.AddIn("ITEMREF", MalzemeIdleri);
            builder.AddIn("UNITLINEREF", BirimIdleri);
            builder.AddIn("LINENR", SatirNumaralari);
            // No percent signs are added around Barkod, so the caller supplies any wildcards; a
            // plain value matches only that barcode.
            builder.AddLike("BARCODE", Barkod, wrapWithPerc: false);
            builder.AddEqual("TYP", Tur);

            // A record counts as last touched on its modified date, or on its creation date if it
            // was never modified; "before" is inclusive.
            if (SonIslemTarihiOnce != null)
            {
                var tarih = builder.DateTimeToString(SonIslemTarihiOnce.Value);
                builder.Add($@"((CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE <= '{tarih}') OR (CAPIBLOCK_MODIFIEDDATE <= '{tarih}'))");
            }
            // Same rule as above with an inclusive lower bound; when both dates are set they
            // combine into a range.
            if (SonIslemTarihiSonra != null)
            {
                var tarih = builder.DateTimeToString(SonIslemTarihiSonra.Value);
                builder.Add($@"((CAPIBLOCK_MODIFIEDDATE IS NULL AND CAPIBLOCK_CREADEDDATE >= '{tarih}') OR (CAPIBLOCK_MODIFIEDDATE >= '{tarih}'))");
            }
        }
    }
}
