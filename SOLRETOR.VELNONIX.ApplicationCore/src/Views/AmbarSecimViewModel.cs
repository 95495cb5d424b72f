/*
 * Row shape for warehouse selection, holding the number, name, type, main unit and stock quantity.
 * Its strings start empty rather than null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class AmbarSecimViewModel
    {
        public short AmbarNo { get; set; }
        public string AmbarAdi { get; set; }
        public string Tur { get; set; }
        public string AnaBirim { get; set; }
        public double StokMiktari { get; set; }

        public AmbarSecimViewModel()
        {
            AmbarAdi = string.Empty;
            Tur = string.Empty;
            AnaBirim = string.Empty;
        }
    }
}
