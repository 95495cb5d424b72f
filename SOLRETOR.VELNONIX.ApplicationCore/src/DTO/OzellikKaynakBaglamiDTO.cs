/*
 * A plain holder of six numeric identifiers, two short and four int, passed together as one
 * context. It has no logic, and unset values are zero.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class OzellikKaynakBaglamiDTO
    {
        public short FirmaNo { get; set; }

        public short DonemNo { get; set; }

        public int SiparisFisId { get; set; }

        public int SiparisSatirId { get; set; }

        public int MalzemeId { get; set; }

        public int CariId { get; set; }
    }
}
