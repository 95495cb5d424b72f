/*
 * Three linked shapes for a process quality form: the form, its fields pointing back by FormId,
 * and each field's choices by FormAlanId. The child lists Alanlar and Secenekler are not mapped
 * and have no initializer, so they stay null until assigned.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("PROSESKALITEFORM")]
    public class ProsesKaliteForm
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("ACK")]
        public string FormAdi { get; set; }

        [Column("MAMULRESIMLERINIGOSTER")]
        public bool MamulResimleriniGoruntule { get; set; }

        [Column("OZELLIKLERIGORUNTULE")]
        public bool OzellikleriGoruntule { get; set; }

        [NotMapped]
        public List<ProsesKaliteFormAlan> Alanlar { get; set; }
    }

    [Table("PROSESKALITEFORMALAN")]
    public class ProsesKaliteFormAlan
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("FORMID")]
        public int FormId { get; set; }

        [Column("ACK")]
        public string AlanAdi { get; set; }

        /// <summary>
        /// Tur picks a ProsesKaliteKontrolFormAlanTuru value, yet VarsayilanDeger is stored as text
        /// for every type.
        /// </summary>
        [Column("TUR")]
        public ProsesKaliteKontrolFormAlanTuru Tur { get; set; }

        [Column("VARSAYILANDEGER")]
        public string? VarsayilanDeger { get; set; }

        [Column("SIRA")]
        public short Sira { get; set; }

        /// <summary>
        /// BaslangicDeger and BitisDeger are separate nullable decimals; either can be absent, and
        /// nothing here compares them.
        /// </summary>
        [Column("BASLANGICDEGER")]
        public decimal? BaslangicDeger { get; set; }

        [Column("BITISDEGER")]
        public decimal? BitisDeger { get; set; }

        [Column("EKACK")]
        public string? EkAciklama { get; set; }

        [NotMapped]
        public List<ProsesKaliteFormAlanSecenek> Secenekler { get; set; }
    }

    [Table("PROSESKALITEFORMALANSECENEK")]
    public class ProsesKaliteFormAlanSecenek
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("FORMALANID")]
        public int FormAlanId { get; set; }

        [Column("ACK")]
        public string Deger { get; set; }
    }
}
