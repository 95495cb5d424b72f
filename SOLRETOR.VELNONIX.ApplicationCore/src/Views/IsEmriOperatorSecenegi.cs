/*
 * Describes one selectable row by No, OperatorAdi and KartKodu, with two independent flags, Secili
 * and Calisiyor, that start false.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IsEmriOperatorSecenegi
    {
        public int No { get; set; }
        public string OperatorAdi { get; set; }
        public string KartKodu { get; set; }
        public bool Secili { get; set; }
        public bool Calisiyor { get; set; }

        public IsEmriOperatorSecenegi()
        {
            OperatorAdi = string.Empty;
            KartKodu = string.Empty;
        }
    }
}
