/*
 * Holds a VardiyaSecenegi value plus optional operator, department and machine ids, each paired
 * with a name. The names start empty and the ids start null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SevkVarsayilanlari
    {
        public VardiyaSecenegi Vardiya { get; set; }
        public int? OperatorNo { get; set; }
        public string OperatorAdi { get; set; }
        public int? BolumId { get; set; }
        public string BolumAdi { get; set; }
        public int? MakineId { get; set; }
        public string MakineAdi { get; set; }

        public SevkVarsayilanlari()
        {
            OperatorAdi = string.Empty;
            BolumAdi = string.Empty;
            MakineAdi = string.Empty;
        }
    }
}
