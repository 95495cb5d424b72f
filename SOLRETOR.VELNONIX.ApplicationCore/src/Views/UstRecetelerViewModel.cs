/*
 * Holds one Recete with its stored ReceteMaliyet beside a HesaplananMaliyet and an AktifIslem
 * flag; the class stores both costs and compares neither.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UstRecetelerViewModel
    {
        public int ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklama { get; set; }
        public double ReceteMaliyet { get; set; }
        public double HesaplananMaliyet { get; set; }
        public bool AktifIslem { get; set; }

        public UstRecetelerViewModel()
        {
            ReceteKodu = string.Empty;
            ReceteAciklama = string.Empty;
        }
    }
}
