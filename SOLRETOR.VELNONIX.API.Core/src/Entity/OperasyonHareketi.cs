/*
 * Maps one logged event on a production operation to the OPRSHRKT table, and adds a separate
 * unmapped class of optional ids. The row keeps the route, operation and station three ways each:
 * id, number and description text. The duration is held as four integer columns rather than as one
 * value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Each property is bound to the column named in its Column attribute. Where the C# name
    /// differs, as UretimId on URTREF, queries against the table must use the column name.
    /// </summary>
    [Table("OPRSHRKT")]
    public class OperasyonHareketi
    {
        [Column("ID")]
        [AutoIncrement]
        [Key]
        public int Id { get; set; }

        [Column("ISLEM")]
        public OperasyonHareketiIslem Islem { get; set; }

        [Column("ACK")]
        public string? IslemAciklama { get; set; }

        [Column("TARIH")]
        public DateTime Tarih { get; set; }

        /// <summary>
        /// The duration is split across SureGun, SureSaat, SureDakika and SureSaniye. Nothing here
        /// normalises them, so 90 in SureDakika stays 90 and is not rolled into SureSaat.
        /// </summary>
        [Column("SUREGUN")]
        public int SureGun { get; set; }

        [Column("SURESAAT")]
        public int SureSaat { get; set; }

        [Column("SUREDAKIKA")]
        public int SureDakika { get; set; }

        [Column("SURESANIYE")]
        public int SureSaniye { get; set; }

        [Column("URTREF")]
        public int UretimId { get; set; }

        [Column("ROTAID")]
        public int RotaId { get; set; }

        [Column("ROTANO")]
        public int RotaNo { get; set; }

        [Column("ROTA")]
        public string? RotaAciklamasi { get; set; }

        [Column("OPRSID")]
        public int OperasyonId { get; set; }

        [Column("OPRSNO")]
        public int OperasyonNo { get; set; }

        [Column("OPRS")]
        public string? OperasyonAciklamasi { get; set; }

        [Column("OPRSSIRA")]
        public int OperasyonSiraNumarasi { get; set; }

        [Column("ISTID")]
        public int IstasyonId { get; set; }

        [Column("ISTNO")]
        public int IstasyonNo { get; set; }

        [Column("IST")]
        public string? IstasyonAciklamasi { get; set; }

        [Column("GEREKCE")]
        public string? Gerekce { get; set; }

        [Column("GEREKCEDEGER")]
        public string? GerekceDeger { get; set; }

        [Column("KULREF")]
        public int KullaniciId { get; set; }

        [Column("OPRTREF")]
        public int OperatorId { get; set; }

        /// <summary>
        /// OperatorIdListe is a free string kept beside the single OperatorId, and this class
        /// neither parses it nor checks it against OperatorId.
        /// </summary>
        [Column("OPRTLST")]
        public string? OperatorIdListe { get; set; }

        [Column("GECENZAMANTURU")]
        public GecenZamanTuru GecenZamanTuru { get; set; }
    }

    /// <summary>
    /// Not table-mapped; each of the four ids is nullable, so any combination can be left unset.
    /// </summary>
    public class OperasyonHareketiParametreleri
    {
        public int? UretimId { get; set; }
        public int? IstasyonId { get; set; }
        public int? RotaId { get; set; }
        public int? OperasyonId { get; set; }
    }
}
