/*
 * Per-tracking-number totals of inbound, outbound and remaining quantity; KalanMiktar is a plain
 * property set by the caller, not computed from the other two.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class MalzemeIzlemeNumarasiToplami
    {
        public string IzlemeNumarasi { get; set; }
        public double GirisMiktari { get; set; }
        public double CikisMiktari { get; set; }
        public double KalanMiktar { get; set; }

        public MalzemeIzlemeNumarasiToplami()
        {
            IzlemeNumarasi = string.Empty;
        }
    }
}
