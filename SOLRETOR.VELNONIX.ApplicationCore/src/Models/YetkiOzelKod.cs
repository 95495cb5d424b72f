/*
 * Maps an OZELLKOD row, a code and description, with three lists of user permission rows that
 * refer to it; EsitMi compares two instances by their text.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZELLKOD")]
    public class YetkiOzelKod
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("KOD")]
        public string Kod { get; set; }

        public List<KullaniciYetkiOzellik> KullaniciOzellikYetkileri { get; set; }
        public List<KullaniciYetkiTeklif> KullaniciTeklifYetkileri { get; set; }
        public List<KullaniciYetkiKaliteKontrol> KullaniciKontrolYetkileri { get; set; }

        public YetkiOzelKod()
        {
            Aciklama = string.Empty;
            Kod = string.Empty;

            KullaniciOzellikYetkileri = new List<KullaniciYetkiOzellik>();
            KullaniciTeklifYetkileri = new List<KullaniciYetkiTeklif>();
            KullaniciKontrolYetkileri = new List<KullaniciYetkiKaliteKontrol>();
        }

        /// <summary>
        /// Compares only Aciklama and Kod with ordinal, case-sensitive equality, so "AB" and "ab"
        /// differ; Id and the lists are ignored, and a null model throws NullReferenceException.
        /// </summary>
        public bool EsitMi(YetkiOzelKod model)
        {
            if (Aciklama != model.Aciklama) return false;
            if (Kod != model.Kod) return false;

            return true;
        }
    }
}
