/*
 * Maps one row of the MAKEPHAREKET table. Each row ties a MAKID/MAKINE pair to an EKIPID/EKIPMAN
 * pair under a FISNO, and carries creation and change stamps. EsitMi compares two rows on their
 * content columns only, so rows that differ only in ID or in the stamps count as equal.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// The mapped table name is MAKEPHAREKET, not the class name, so queries and raw SQL must use
    /// that name.
    /// </summary>
    [Table("MAKEPHAREKET")]
    public class MAKEKIPHAREKET
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("TARIH")]
        public DateTime TARIH { get; set; }

        [Column("BELGENO")]
        public string BELGENO { get; set; }

        [MaxLength(150)]
        [Column("ACK")]
        public string ACK { get; set; }

        [MaxLength(150)]
        [Column("ACK2")]
        public string ACK2 { get; set; }

        [Column("URTNO")]
        public int URTNO { get; set; }

        [MaxLength(50)]
        [Column("SERINO")]
        public string SERINO { get; set; }

        [Column("ISLEM")]
        public int ISLEM { get; set; }

        [Column("MAKID")]
        public int MAKID { get; set; }

        [MaxLength(50)]
        [Column("MAKINE")]
        public string MAKINE { get; set; }

        [Column("EKIPID")]
        public int EKIPID { get; set; }

        [MaxLength(50)]
        [Column("EKIPMAN")]
        public string EKIPMAN { get; set; }


        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        /// <summary>
        /// DEGISTIREN and DEGIS_TRH are nullable, so a row can hold no change stamp, while
        /// OLUSTURAN and OLUS_TRH always carry a value.
        /// </summary>
        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }

        [Column("URTALINDI")]
        public bool URTALINDI { get; set; }

        [Column("KKONTROL")]
        public short KKONTROL { get; set; }

        [MaxLength(150)]
        [Column("TALEPFISACK")]
        public string TALEPFISACK { get; set; }

        [Column("FISNO")]
        public int FISNO { get; set; }




        /// <summary>
        /// Chains == over fifteen columns and leaves out ID, OLUSTURAN, OLUS_TRH, DEGISTIREN and
        /// DEGIS_TRH. Strings compare by value, and a null string equals only another null string.
        /// DateTime compares by ticks only. Two rows with ID 3 and 7 but identical content return
        /// true. A null model throws NullReferenceException.
        /// </summary>
        public bool EsitMi(MAKEKIPHAREKET model)
        {
            return this.TARIH == model.TARIH &&
                            this.EKIPID == model.EKIPID &&
                            this.EKIPMAN == model.EKIPMAN &&
                            this.BELGENO == model.BELGENO &&
                            this.ACK == model.ACK &&
                            this.ACK2 == model.ACK2 &&
                            this.ISLEM == model.ISLEM &&
                            this.SERINO == model.SERINO &&
                            this.URTNO == model.URTNO &&
                            this.MAKID == model.MAKID &&
                            this.MAKINE == model.MAKINE &&
                            this.URTALINDI == model.URTALINDI &&
                            this.KKONTROL == model.KKONTROL &&
                            this.TALEPFISACK == model.TALEPFISACK &&
                            this.FISNO == model.FISNO;
        }   
    }
}
