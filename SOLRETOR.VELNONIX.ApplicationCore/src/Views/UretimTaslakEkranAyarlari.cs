/*
 * Four independent display flags; there is no constructor, so each flag starts false.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimTaslakEkranAyarlari
    {
        public bool SarflarGizli { get; set; }
        public bool FiyatlarGorunur { get; set; }
        public bool RotaDuzenlenebilir { get; set; }
        public bool MakinelerGorunur { get; set; }
    }
}
