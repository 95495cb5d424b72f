using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// One active operator evaluated for assignment to the selected special shifts, with the status
    /// of the first shift he is not suitable for (Uygun when none).
    /// </summary>
    public class VardiyaOperatorAdayi
    {
        public int OperatorNo { get; set; }

        public string OperatorAdi { get; set; }

        /// <summary>
        /// True when the operator belongs to a station of the shifts, or a shift covers the whole
        /// factory.
        /// </summary>
        public bool IlgiliIstasyonda { get; set; }

        public VardiyaOperatorAtamaDurumu Durum { get; set; } = VardiyaOperatorAtamaDurumu.Uygun;

        public string DurumAciklama { get; set; } = string.Empty;
    }
}
