namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Devreden Ürünün Aktarıldığı Modüller
    /// !!! Veri Tabanına Kaydedilen Değerler !!!
    /// </summary>
    public enum DevirTur : short
    {
        /// <summary>
        /// Numbers are saved to the database; renumbering breaks existing rows.
        /// </summary>
        Uretim = 1,
        Recete = 2,
        Teklif = 3,
        Masraf = 4
    }
}
