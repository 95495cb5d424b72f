/*
 * Describes one field of a KaliteKontrolFormu: its SiraNo, Aciklama and Tur, a VarsayilanDeger, an
 * optional numeric range, an EkAciklama, and Secenekler and Dosyalar lists created empty.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KaliteKontrolFormAlani
    {
        public int Id { get; set; }
        public int KaliteKontrolFormuId { get; set; }
        public short SiraNo { get; set; }
        [Required, MaxLength(200)] public string Aciklama { get; set; }
        public KaliteKontrolFormAlanTuru Tur { get; set; }
        /// <summary>
        /// VarsayilanDeger has no MaxLength, so unlike the other strings here its length is
        /// unbounded; an empty value passes.
        /// </summary>
        [Required(AllowEmptyStrings = true)] public string VarsayilanDeger { get; set; }
        /// <summary>
        /// Both bounds are nullable, so either end of the range can be absent on its own.
        /// </summary>
        public double? BaslangicDeger { get; set; }
        public double? BitisDeger { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(500)] public string EkAciklama { get; set; }

        public KaliteKontrolFormu KaliteKontrolFormu { get; set; }
        public List<KaliteKontrolFormAlanSecenegi> Secenekler { get; set; }
        public List<KaliteKontrolFormAlaniDosya> Dosyalar { get; set; }

        public KaliteKontrolFormAlani()
        {
            this.Aciklama = string.Empty;
            this.VarsayilanDeger = string.Empty;
            this.EkAciklama = string.Empty;
            this.KaliteKontrolFormu = null;
            this.Secenekler = new List<KaliteKontrolFormAlanSecenegi>();
            this.Dosyalar = new List<KaliteKontrolFormAlaniDosya>();
        }
    }
}
