/*
 * Enumerates grid view model kinds, each given an explicit value from 1001 to 9001, a thousand
 * apart.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum GridVirewModelTuru
    {
        /// <summary>
        /// With explicit values, reordering or inserting members leaves every existing member's
        /// number unchanged.
        /// </summary>
        Tanimlar = 1001,
        Recete = 2001,
        Uretim = 3001,
        Teklif = 4001,
        Siparis = 5001,
        SevkVeTarti = 6001,
        IstasyonEkrani = 7001,
        Tarti = 8001,
        KaliteKontrol = 9001,
    }
}
