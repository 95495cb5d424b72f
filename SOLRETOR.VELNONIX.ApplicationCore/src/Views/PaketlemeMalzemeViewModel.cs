/*
 * Data row with two int ids, code, text and unit strings, a double quantity and an optional int;
 * the constructor empties all three strings.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class PaketlemeMalzemeViewModel
    {
        public PaketlemeMalzemeViewModel()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Birim = string.Empty;
        }

        public int Ref { get; set; }
        public int Id { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public int BirimId { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no value here, while the non-nullable Miktar reads 0 when
        /// unset.
        /// </summary>
        public int? PaketMiktari { get; set; }
    }
}
