/*
 * Maps one row of table METALEP to an object, with each property bound to a column by attribute
 * and the enum-typed Tip, Tur and Oncelik held in their own columns. The constructor sets every
 * string property to empty text, so a new instance never holds null text. Non-nullable DateTime
 * fields that are never assigned keep DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("METALEP")]
    public class MakineEkipmanIstekFisi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("TARIH")]
        public DateTime Tarih { get; set; }

        [Column("TIP")]
        public MakineEkipmanIstekFisTipi Tip { get; set; }

        [Column("TUR")]
        public MakineEkipmanIstekFisTuru Tur { get; set; }

        [Column("BELGENO")]
        public string BelgeNo { get; set; }

        /// <summary>
        /// The 150-character limit applies to both description columns. BelgeNo has no MaxLength,
        /// so no length rule comes from its attributes.
        /// </summary>
        [Column("ACK")]
        [MaxLength(150)]
        public string Aciklama { get; set; }

        [Column("ACK2")]
        [MaxLength(150)]
        public string Aciklama2 { get; set; }

        [Column("ISTEKMERKEZI")]
        [MaxLength(25)]
        public string IstekMerkezi { get; set; }

        [Column("BASVURU")]
        [MaxLength(25)]
        public string Basvuru { get; set; }

        [Column("ONAYLAYAN")]
        [MaxLength(25)]
        public string Onaylayan { get; set; }

        [Column("FISDURUM")]
        [MaxLength(25)]
        public string FisDurum { get; set; }

        [Column("ERPBILGISI")]
        [MaxLength(25)]
        public string ErpBilgisi { get; set; }

        [Column("OLUSTURAN")]
        public int Olusturan { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        /// <summary>
        /// Only the changer and change date are nullable, so they can stay null while Olusturan and
        /// OlusturmaTarihi always carry a value.
        /// </summary>
        [Column("DEGISTIREN")]
        public int? Degistiren { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        [Column("TTARIH")]
        public DateTime TTarih { get; set; }

        [Column("FISNO")]
        public int FisNo { get; set; }

        [Column("Oncelik")]
        public MakineEkipmanOncelik Oncelik { get; set; }

        /// <summary>
        /// The linked record is held only as a nullable id, with no navigation property in this
        /// class.
        /// </summary>
        [Column("BagliIslemFisiId")]
        public int? BagliIslemFisiId { get; set; }

        public MakineEkipmanIstekFisi()
        {
            BelgeNo = string.Empty;
            Aciklama = string.Empty;
            Aciklama2 = string.Empty;
            IstekMerkezi = string.Empty;
            Basvuru = string.Empty;
            Onaylayan = string.Empty;
            FisDurum = string.Empty;
            ErpBilgisi = string.Empty;
        }
    }
}
