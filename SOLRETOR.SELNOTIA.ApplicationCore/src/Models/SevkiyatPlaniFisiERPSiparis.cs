/*
 * Pairs a SevkiyatPlaniFisi with one SiparisERPId and a SiparisNo. The constructor's string.Empty
 * SiparisNo fails plain Required until it is given 1 to 17 characters, and the SevkiyatPlaniFisi
 * reference starts null.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SevkiyatPlaniFisiERPSiparis
    {
        public int Id { get; set; }
        public int SevkiyatPlaniFisiId { get; set; }
        public int SiparisERPId { get; set; }
        [Required, MaxLength(17)] public string SiparisNo { get; set; }
        public SevkiyatPlaniFisi SevkiyatPlaniFisi { get; set; }

        public SevkiyatPlaniFisiERPSiparis()
        {
            SiparisNo = string.Empty;
            SevkiyatPlaniFisi = null!;
        }
    }
}
