using System.ComponentModel.DataAnnotations;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Core.Sql;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Filter for ledger accounts by id, active state, code, description, sub-account flag and
    /// level.
    /// </summary>
    public class MuhasebeHesabiFiltre : IQueryFilter
    {
        #region Properties

        /// <summary>
        /// Keys: Hesabın ID değeri
        /// </summary>
        public List<int> Idler { get; set; }

        /// <summary>
        /// Keys: Hesabın aktif olup olmadığı
        /// </summary>
        public bool? Aktif { get; set; }

        /// <summary>
        /// Keys: Muhasebe hesap kodu
        /// </summary>
        public string Kod { get; set; }

        /// <summary>
        /// Keys: Muhasebe Hesap Açıklaması
        /// </summary>
        public string Aciklama { get; set; }

        /// <summary>
        /// Keys: Muhasebe hesabının web servis’teki “SUBACCOUNTS” özelliği
        /// </summary>
        [Range(1, 2)]
        public int? AltHesaplar { get; set; }

        /// <summary>
        /// Keys: Muhasebe Hesabı Seviyesi
        /// </summary>
        public short? Seviye { get; set; }

        /// <summary>
        /// Not read by ApplyFilters.
        /// </summary>
        public string Sirala { get; set; }

        #endregion

        #region Methods

        public MuhasebeHesabiFiltre()
        {
            Idler = new List<int>();
        }

        public void ApplyFilters(QueryContext context, SqlConditionBuilder builder)
        {
            #region Temel Filtreler

            builder.AddIn("LOGICALREF", Idler);

            // ACTIVE is compared inverted, so the stored value is the opposite of Aktif.
            builder.AddEqualInvert("ACTIVE", Aktif);

            builder.AddLike("CODE", Kod);

            builder.AddLike("DEFINITION_", Aciklama);

            // Uses AddId, the same call used elsewhere for reference ids; the allowed value range
            // is 1 to 2.
            builder.AddId("SUBACCOUNTS", AltHesaplar);

            builder.AddEqual("LEVEL_", Seviye);

            #endregion
        }

        #endregion
    }
}
