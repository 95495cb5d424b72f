/*
 * Maps one row of PROSESKALITEFORMDEGER, the value entered for one ProsesKaliteKontrolFormAlani
 * within one ProsesKaliteKontrolFormGirisi. Both are referenced by id and by navigation property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PROSESKALITEFORMDEGER")]
    public class ProsesKaliteKontrolFormGirisiDeger
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("KAYITID")]
        public int ProsesKaliteKontrolFormGirisiId { get; set; }
        [Column("FORMALANID")]
        public int ProsesKaliteKontrolFormAlaniId { get; set; }
        /// <summary>
        /// The value is stored as text of up to 500 characters, whatever the field's Tur.
        /// AllowEmptyStrings = true lets the empty default pass Required, so an unanswered field
        /// can be saved as empty.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(500)]
        [Column("DEGER")]
        public string Deger { get; set; }
        [Column("KULID")]
        public int OlusturanId { get; set; }
        [Column("KAYIT_TARIHI")]
        public DateTime OlusturmaTarihi { get; set; }
        [Column("DEGISTIRME_TARIHI")]
        public DateTime? DegistirmeTarihi { get; set; }

        public ProsesKaliteKontrolFormGirisi ProsesKaliteKontrolFormGirisi { get; set; }
        public ProsesKaliteKontrolFormAlani ProsesKaliteKontrolFormAlani { get; set; }

        public ProsesKaliteKontrolFormGirisiDeger()
        {
            Deger = string.Empty;
        }
    }
}
