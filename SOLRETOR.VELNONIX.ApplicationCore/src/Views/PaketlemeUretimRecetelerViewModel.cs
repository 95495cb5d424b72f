/*
 * Data row pairing Recete fields with ReceteMamul fields: ids, codes, descriptions, a unit string
 * and two double quantities. The constructor empties all five strings, so a new row can be bound
 * or compared without null checks.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class PaketlemeUretimRecetelerViewModel
    {
        public PaketlemeUretimRecetelerViewModel()
        {
            ReceteKodu = string.Empty;
            ReceteAciklama = string.Empty;
            ReceteMamulKodu = string.Empty;
            ReceteMamulAciklama = string.Empty;
            ReceteMamulBirim = string.Empty;
        }

        public int ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklama { get; set; }
        public int ReceteMamulId { get; set; }
        public string ReceteMamulKodu { get; set; }
        public string ReceteMamulAciklama { get; set; }
        public string ReceteMamulBirim { get; set; }
        public double ReceteMamulMiktari { get; set; }
        /// <summary>
        /// Kept as its own value; this class does not derive it from ReceteMamulMiktari.
        /// </summary>
        public double YariMamulReceteSarfMiktari { get; set; }

    }
}
