/*
 * Pairs an operator No and an OperatorAdi, which starts empty, with a Giriste flag that starts
 * false.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IstasyonOperatorDurumu
    {
        public int No { get; set; }
        public string OperatorAdi { get; set; }
        public bool Giriste { get; set; }

        public IstasyonOperatorDurumu()
        {
            OperatorAdi = string.Empty;
        }
    }
}
