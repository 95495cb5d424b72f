/*
 * Describes a quality control form field as defined on a form: its order, kind, default value,
 * optional numeric range, extra note, choice list and attached files, with the choices themselves
 * in a second type.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class KaliteKontrolFormAlaniDto
    {
        public int Id { get; set; }
        public int KaliteKontrolFormuId { get; set; }
        public short SiraNo { get; set; }
        public string Aciklama { get; set; }
        public KaliteKontrolFormAlanTuru Tur { get; set; }
        public string VarsayilanDeger { get; set; }

        /// <summary>
        /// Both bounds are nullable, so either end of the range can be left open.
        /// </summary>
        public double? BaslangicDeger { get; set; }
        public double? BitisDeger { get; set; }
        public string EkAciklama { get; set; }

        public List<KaliteKontrolFormAlanSecenegiDto> Secenekler { get; set; }
        public List<DosyaBilgisiDto> Dosyalar { get; set; }

        /// <summary>
        /// Strings start empty and both lists start empty, so callers can add to Secenekler and
        /// Dosyalar without null checks.
        /// </summary>
        public KaliteKontrolFormAlaniDto()
        {
            Aciklama = string.Empty;
            VarsayilanDeger = string.Empty;
            EkAciklama = string.Empty;
            Secenekler = [];
            Dosyalar = [];
        }
    }

    public class KaliteKontrolFormAlanSecenegiDto
    {
        public int Id { get; set; }
        /// <summary>
        /// Points the choice back to its field by Id.
        /// </summary>
        public int KaliteKontrolFormAlaniId { get; set; }
        public string Deger { get; set; }

        public KaliteKontrolFormAlanSecenegiDto()
        {
            Deger = string.Empty;
        }
    }
}
