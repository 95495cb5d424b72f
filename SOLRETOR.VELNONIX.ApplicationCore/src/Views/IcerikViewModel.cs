/*
 * Pairs an IcerikId with an Aciklama text and a double Miktar; the constructor keeps Aciklama
 * non-null by starting it empty.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IcerikViewModel
    {
        public int IcerikId { get; set; }
        public string Aciklama { get; set; }
        public double Miktar { get; set; }

        public IcerikViewModel()
        {
            Aciklama = string.Empty;
        }
    }
}
