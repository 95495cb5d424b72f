/*
 * Holds two integer ids and an optional COLADI string.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models
{
    public class KullaniciKolonYetki
    {
        public int KULLANICIID { get; set; }
        public int COLYETID { get; set; }
        public string? COLADI { get; set; }
    }
}
