using SOLRETOR.Logo.Core.Sql.QueryBuilder;

namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Fatura satırı listeleme sayfalamalı filtreler
    /// </summary>
    public class FaturaSatiriSayfaFiltre : FaturaSatiriFiltre, IPaginationInfo
    {
        ///<inheritdoc />
        public int SayfaNo { get; set; }

        ///<inheritdoc />
        public int SatirLimiti { get; set; }
    }
}
