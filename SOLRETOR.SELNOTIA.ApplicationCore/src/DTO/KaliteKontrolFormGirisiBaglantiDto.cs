/*
 * Links a quality control form entry to source documents or lines; every target Id is nullable, so
 * a link can set just the ones that apply to it.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class KaliteKontrolFormGirisiBaglantiDto
    {
        public int Id { get; set; }
        public int KaliteKontrolFormGirisiId { get; set; }
        public int? MalKabulFisiId { get; set; }
        public int? MalKabulFisSatiriId { get; set; }
        public int? MalCikisFisiId { get; set; }
        public int? MalCikisFisSatiriId { get; set; }
        public int? SevkiyatPlaniFisiId { get; set; }
        public int? DepoTransferFisiId { get; set; }
        public int? DepoTransferFisSatiriId { get; set; }
    }
}
