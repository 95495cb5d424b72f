/*
 * Maps one row of the METALEP table. A row holds two dates (TARIH and TTARIH), TIP and TUR codes,
 * and several short text columns capped at 25 characters. EsitMi checks whether two rows carry the
 * same content while ignoring the key and the creation and change stamps.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("METALEP")]
    public class MAKINEEKIPMANTALEP
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("TARIH")]
        public DateTime TARIH { get; set; }

        [Column("TIP")]
        public int TIP { get; set; }

        [Column("TUR")]
        public int TUR { get; set; }

        [Column("BELGENO")]
        public string BELGENO { get; set; }

        [MaxLength(150)]
        [Column("ACK")]
        public string ACK { get; set; }

        [MaxLength(150)]
        [Column("ACK2")]
        public string ACK2 { get; set; }

        /// <summary>
        /// The four columns from here down to ERPBILGISI accept at most 25 characters, much less
        /// than the 150 allowed for ACK and ACK2.
        /// </summary>
        [MaxLength(25)]
        [Column("ISTEKMERKEZI")]
        public string ISTEKMERKEZI { get; set; }

        [MaxLength(25)]
        [Column("BASVURU")]
        public string BASVURU { get; set; }

        [MaxLength(25)]
        [Column("ONAYLAYAN")]
        public string ONAYLAYAN { get; set; }

        [MaxLength(25)]
        [Column("FISDURUM")]
        public string FISDURUM { get; set; }

        [MaxLength(25)]
        [Column("ERPBILGISI")]
        public string ERPBILGISI { get; set; }


        [Column("OLUSTURAN")]
        public int OLUSTURAN { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OLUS_TRH { get; set; }

        /// <summary>
        /// These two are nullable, so a row that has never been changed can leave both empty.
        /// </summary>
        [Column("DEGISTIREN")]
        public int? DEGISTIREN { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DEGIS_TRH { get; set; }

        [Column("TTARIH")]
        public DateTime TTARIH { get; set; }

        [Column("FISNO")]
        public int FISNO { get; set; }



        /// <summary>
        /// Compares thirteen columns with == and leaves out ID, OLUSTURAN, OLUS_TRH, DEGISTIREN and
        /// DEGIS_TRH. TARIH and TTARIH must both match to the tick, so two rows that differ only in
        /// TTARIH return false. A null model throws NullReferenceException.
        /// </summary>
        public bool EsitMi(MAKINEEKIPMANTALEP model)
        {
            return this.TARIH == model.TARIH &&
                            this.TIP == model.TIP &&
                            this.TUR == model.TUR &&
                            this.BELGENO == model.BELGENO &&
                            this.ACK == model.ACK &&
                            this.ACK2 == model.ACK2 &&
                            this.ISTEKMERKEZI == model.ISTEKMERKEZI &&
                            this.BASVURU == model.BASVURU &&
                            this.ONAYLAYAN == model.ONAYLAYAN &&
                            this.FISDURUM == model.FISDURUM &&
                            this.ERPBILGISI == model.ERPBILGISI &&
                            this.TTARIH == model.TTARIH &&
                            this.FISNO == model.FISNO;
        }
    }
}
