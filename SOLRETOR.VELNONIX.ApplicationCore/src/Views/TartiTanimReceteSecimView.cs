/*
 * Pairs Recete fields (id, code, description) with Mamul fields (id, description, code, unit). The
 * constructor empties all five strings, so a bound list shows blanks instead of null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class TartiTanimReceteSecimView
    {
        public TartiTanimReceteSecimView()
        {
            ReceteKod = string.Empty;
            ReceteAciklama = string.Empty;
            MamulAciklama = string.Empty;
            MamulKod = string.Empty;
            MamulBirim = string.Empty;
        }
        public int ReceteId { get; set; }
        public string ReceteKod { get; set; }
        public string ReceteAciklama { get; set; }
        public int MamulId { get; set; }
        public string MamulAciklama { get; set; }
        public string MamulKod { get; set; }
        public string MamulBirim { get; set; }
    }
}
