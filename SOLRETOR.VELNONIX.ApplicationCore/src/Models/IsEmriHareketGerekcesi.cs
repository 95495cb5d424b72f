/*
 * Work order movement reason definition with a type, an action, a mandatory flag and a default
 * value, owning a list of selectable options that point back to it through their GREF column.
 * EsitMi compares definitions by content, and ToString yields the description for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("GEREKCE")]
    public class IsEmriHareketGerekcesi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("TUR")]
        public IsEmriHareketGerekceTuru Tur { get; set; }

        [Column("ZORUNLU")]
        public bool Zorunlu { get; set; }

        [Column("ISLEM")]
        public IsEmriHareketGerekceIslemi Islem { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("VTEXT")]
        public string VarsayilanDeger { get; set; }

        [Column("OLUSTURAN")]
        public int OlusturanId { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("DEGISTIREN")]
        public int? DegistirenId { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        /// <summary>
        /// Starts empty so callers can add options without a null check.
        /// </summary>
        public List<IsEmriHareketGerekceSecenegi> Secenekler { get; set; }

        public IsEmriHareketGerekcesi()
        {
            Aciklama = string.Empty;
            VarsayilanDeger = string.Empty;
            Secenekler = new List<IsEmriHareketGerekceSecenegi>();
        }

        /// <summary>
        /// Compares the five content fields only; Id, audit fields, Aktif and Secenekler are left
        /// out, so an inactive copy or one with different options still counts as equal.
        /// </summary>
        public bool EsitMi(IsEmriHareketGerekcesi isEmriHareketGerekcesi)
        {
            return Aciklama == isEmriHareketGerekcesi.Aciklama &&
                Tur == isEmriHareketGerekcesi.Tur &&
                Zorunlu == isEmriHareketGerekcesi.Zorunlu &&
                Islem == isEmriHareketGerekcesi.Islem &&
                VarsayilanDeger == isEmriHareketGerekcesi.VarsayilanDeger;
        }

        /// <summary>
        /// Lists and combo boxes bound to this type show Aciklama.
        /// </summary>
        public override string ToString()
        {
            return Aciklama;
        }
    }
}
