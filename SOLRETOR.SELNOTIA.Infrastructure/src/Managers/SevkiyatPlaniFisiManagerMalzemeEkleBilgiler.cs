/*
 * Describes material to be added to a shipment plan and tests whether an existing plan line
 * matches it: variants must be equal, and each of the line's three text codes matches when blank
 * or exactly equal.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class SevkiyatPlaniFisiManagerMalzemeEkleBilgiler
    {
        public SevkiyatPlaniFisiManagerMalzemeEkleBilgiler()
        {
            // Empty defaults mean that a line with a non-blank code matches only after that code
            // is set here.
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            CikisIzlemeNumarasi = string.Empty;
        }

        public int? VaryantId { get; set; }
        public int? BirimId { get; set; }
        public string HareketOzelKodu { get; set; }
        public string HareketOzelKodu2 { get; set; }
        public string CikisIzlemeNumarasi { get; set; }

        public bool EslesiyorMu(SevkiyatPlaniFisSatiri satir)
        {
            // Null variants count as 0 on both sides, so null matches 0, and BirimId takes no
            // part.
            if (satir.VaryantId.GetValueOrDefault() == VaryantId.GetValueOrDefault()
                && (string.IsNullOrWhiteSpace(satir.HareketOzelKodu) || satir.HareketOzelKodu == HareketOzelKodu)
                && (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2) || satir.HareketOzelKodu2 == HareketOzelKodu2)
                && (string.IsNullOrWhiteSpace(satir.CikisIzlemeNumarasi) || satir.CikisIzlemeNumarasi == CikisIzlemeNumarasi)
                )
            {
                return true;
            }
            return false;
        }
    }
}
