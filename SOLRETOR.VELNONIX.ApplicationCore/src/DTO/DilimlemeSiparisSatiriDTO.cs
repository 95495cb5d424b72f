/*
 * Extends the open order line with a width, selection and link flags, a status text and
 * YalinFisId. Kopyala leaves all of these at their defaults.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemeSiparisSatiriDTO : AcikSiparisSatiriDTO
        {
        public double EnCm { get; set; }
        public bool Secili { get; set; }
        public bool BagliMi { get; set; }
        public string Durum { get; set; }
        public int YalinFisId { get; set; }

        public DilimlemeSiparisSatiriDTO()
            {
            Durum = string.Empty;
            }
        }
    }
