/*
 * Data row with an id, four strings including an IP address and a port, a decimal total and an
 * int. The port is held as a string and the total as a decimal; all four strings start empty.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class TartiIzlemeViewModel
    {
        public TartiIzlemeViewModel()
        {
            TartiAck = string.Empty;
            TartiIpAdresi = string.Empty;
            TartiIpPortu = string.Empty;
            GorevliPersonelAdi = string.Empty;
        }
        public int TartiId { get; set; }
        public string TartiAck { get; set; }
        public string TartiIpAdresi { get; set; }
        public string TartiIpPortu { get; set; }
        public string GorevliPersonelAdi { get; set; }
        public decimal TartiToplam { get; set; }
        public int Operatorler { get; set; }
    }
}
