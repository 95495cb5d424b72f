/*
 * Maps table OZSECENEK: one selectable value of an Ozellik, linked through OzellikId (column
 * OREF), with audit columns and an active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZSECENEK")]
    public class OzellikSecenegi
    {

        #region Alanlari

        [Column("ID")]
        public int Id { get; set; }

        [Column("OREF")]
        public int OzellikId { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("ACK")]
        [Display(Name = "Deger")]
        public string Deger { get; set; }

        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("DEGISTIREN")]
        public int? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        /// <summary>
        /// A public field rather than a property, unlike the other members.
        /// </summary>
        public Ozellik Ozellik;

        public OzellikSecenegi()
        {
            Deger = string.Empty;
        }

        public bool EsitMi(OzellikSecenegi model)
        {
            // Only Deger and Aktif are compared; Id, OzellikId and the audit columns are ignored,
            // and a null model throws.
            return Deger == model.Deger
                && Aktif == model.Aktif;
        }

        #endregion
    }
}
