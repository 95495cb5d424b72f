/*
 * Entity for the URTROY table and the type held in Uretim.Operasyonlar. Besides UretimReferansi,
 * each row carries an id, a number and a text for each of Rota, Operasyon and Istasyon. Its
 * status, display rule and operation kind are stored through the short enums OperasyonDurumu,
 * IstasyonGoruntulemeTuru and OperasyonIslemTuru. TarifTanim is NotMapped and stays null unless
 * code fills it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("URTROY")]
    public class UretimRotaOperasyonIstasyon
    {
        /// <summary>
        /// Key makes Id the primary key, and AutoIncrement marks it as generated on insert.
        /// </summary>
        [Column("ID")]
        [Key]
        [AutoIncrement]
        public int Id { get; set; } // ID

        [Column("URTREF")]
        public int UretimReferansi { get; set; } // URTREF

        [Column("ROTAID")]
        public int RotaId { get; set; } // ROTAID

        [Column("ROTANO")]
        public int RotaNumarasi { get; set; } // ROTANO

        [Column("ROTA")]
        public string? Rota { get; set; } // ROTA

        [Column("OPRSSIRA")]
        public int OperasyonSiraNumarasi { get; set; } // OPRSSIRA

        [Column("OPRSID")]
        public int OperasyonId { get; set; } // OPRSID.

        [Column("OPRSNO")]
        public int OperasyonNumarasi { get; set; } // OPRSNO

        [Column("OPRS")]
        public string? Operasyon { get; set; } // OPRS

        [Column("ISTID")]
        public int IstasyonId { get; set; } // ISTID

        [Column("ISTNO")]
        public int IstasyonNumarasi { get; set; } // ISTNO

        [Column("IST")]
        public string? Istasyon { get; set; } // IST

        [Column("DRM")]
        public OperasyonDurumu Durum { get; set; } // DRM

        /// <summary>
        /// Although the column is named START, it stores an IstasyonGoruntulemeTuru code from 0 to
        /// 2, not a date; the date is kept in STARTDATE.
        /// </summary>
        [Column("START")]
        public IstasyonGoruntulemeTuru IstasyonGoruntulemeTuru { get; set; }

        [Column("STARTDATE")]
        public DateTime BaslamaTarihi { get; set; } // STARTDATE

        [Column("SURE")]
        public int Sure { get; set; } // SURE

        [Column("OPRTREF")]
        public int OperatorId { get; set; } // OPRTREF

        [Column("OPRTLST")]
        public string? OperatorListesi { get; set; } // OPRTLST

        [Column("ISLEM")]
        public OperasyonIslemTuru OperasyonIslemTuru { get; set; } // ISLEM.

        /// <summary>
        /// TarifId is nullable, so a row can exist without one; Tarif holds text beside it, and
        /// TarifTanim holds the unmapped object.
        /// </summary>
        [Column("TARIFID")]
        public int? TarifId { get; set; } // TARIFID

        [Column("TARIF")]
        public string? Tarif { get; set; } // TARIF

        [NotMapped]
        public Tarif? TarifTanim { get; set; }

    }
}
