/*
 * Result carrier for an id, a quantity, an optional number and a save flag; with no constructor,
 * all start at their defaults.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SevkBarkodSonucu
    {
        public int UretimMamulId { get; set; }
        public double Miktar { get; set; }
        public int? UrunBazliTakipNo { get; set; }
        public bool Kaydet { get; set; }
    }
}
