/*
 * Connects a KaliteKontrolFormGirisi to documents and lines: each target has a nullable id and a
 * matching reference, and nothing here limits how many are set. The constructor assigns nothing,
 * so every reference and nullable id starts null.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KaliteKontrolFormGirisiBaglanti
    {
        public int Id { get; set; }
        public int KaliteKontrolFormGirisiId { get; set; }
        public int? MalKabulFisiId { get; set; }
        public int? MalKabulFisSatiriId { get; set; }
        public int? MalCikisFisiId { get; set; }
        public int? MalCikisFisSatiriId { get; set; }
        public int? SevkiyatPlaniFisiId { get; set; }
        public int? DepoTransferFisiId { get; set; }
        /// <summary>
        /// DepoTransferFisSatiri holds these rows in its KaliteKontrolGirisleri list, which its
        /// Clone leaves empty.
        /// </summary>
        public int? DepoTransferFisSatiriId { get; set; }

        public KaliteKontrolFormGirisi KaliteKontrolFormGirisi { get; set; }
        public MalKabulFisi MalKabulFisi { get; set; }
        public MalKabulFisSatiri MalKabulFisSatiri { get; set; }
        public MalCikisFisi MalCikisFisi { get; set; }
        public MalCikisFisSatiri MalCikisFisSatiri { get; set; }
        public SevkiyatPlaniFisi SevkiyatPlaniFisi { get; set; }
        public DepoTransferFisi DepoTransferFisi { get; set; }
        public DepoTransferFisSatiri DepoTransferFisSatiri { get; set; }

        public KaliteKontrolFormGirisiBaglanti()
        {
        }
    }
}
