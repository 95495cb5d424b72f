/*
 * Maps a product component with code, name, optional stock link, label and barcode template
 * references, nullable dimensions and descriptive text. Property initialisers set Aktif and
 * OlusturmaTarihi, and the constructor empties the string fields. Barkodlar holds its barcode
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MamulBilesen")]
    public class MamulBilesen
    {
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// RequiredAttribute treats empty text as missing. Kod and Ad, which the constructor sets
        /// to empty, must be filled before validation passes.
        /// </summary>
        [Required]
        [MaxLength(50)]
        [Column("Kod")]
        public string Kod { get; set; }

        [Required]
        [MaxLength(200)]
        [Column("Ad")]
        public string Ad { get; set; }

        [Column("FirmaNo")]
        public short FirmaNo { get; set; }

        [Column("StokId")]
        public int? StokId { get; set; }

        [Column("BilesenTuru")]
        public MamulBilesenTipi? BilesenTuru { get; set; }

        [Column("EtiketTasarimTuru")]
        public EtiketTasarimTuru? EtiketTasarimTuru { get; set; }

        [Column("EtiketTasarimId")]
        public int? EtiketTasarimId { get; set; }

        [Column("BarkodSablonuId")]
        public int? BarkodSablonuId { get; set; }

        /// <summary>
        /// Each dimension is nullable, so an unknown measure stays null instead of reading as 0.
        /// </summary>
        [Column("En")]
        public double? En { get; set; }

        [Column("Boy")]
        public double? Boy { get; set; }

        [Column("Derinlik")]
        public double? Derinlik { get; set; }

        [Column("Kalinlik")]
        public double? Kalinlik { get; set; }

        /// <summary>
        /// The column name contains a non-ASCII letter while the property name does not, so the
        /// database must accept that identifier.
        /// </summary>
        [MaxLength(30)]
        [Column("Yön")]
        public string Yon { get; set; }

        [MaxLength(50)]
        [Column("Sekil")]
        public string Sekil { get; set; }

        [MaxLength(250)]
        [Column("Ozellik")]
        public string Ozellik { get; set; }

        [MaxLength(20)]
        [Column("Birim")]
        public string Birim { get; set; }

        [Column("Aktif")]
        public bool Aktif { get; set; } = true;

        [Column("KullaniciId")]
        public int KullaniciId { get; set; }

        /// <summary>
        /// DateTime.Now gives local time, not UTC, taken when the object is constructed.
        /// </summary>
        [Column("OlusturmaTarihi")]
        public DateTime OlusturmaTarihi { get; set; } = DateTime.Now;

        /// <summary>
        /// Initialised inline, so a new component starts with an empty barcode list rather than
        /// null.
        /// </summary>
        public List<MamulBilesenBarkod> Barkodlar { get; set; } = new List<MamulBilesenBarkod>();

        public MamulBilesen()
        {
            Kod = string.Empty;
            Ad = string.Empty;
            Yon = string.Empty;
            Sekil = string.Empty;
            Ozellik = string.Empty;
            Birim = string.Empty;
        }
    }
}
