/*
 * Maps one row of table MAKEKIPAYAR. Here BelgeNo, ACK and ACK2 are bool columns, unlike the text
 * columns with the same names in METALEP. EsitMi compares content and ignores Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKEKIPAYAR")]
    public class MakineEkipmanYonetimAyar
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("SIRANO")]
        public int? SiraNo { get; set; }

        [Column("TUR")]
        public MakineEkipmanAyarTuru Tur { get; set; }

        [Column("SECIM")]
        [MaxLength(150)]
        public string Secim { get; set; }

        [Column("BELGENO")]
        public bool BelgeNo { get; set; }

        [Column("ACK")]
        public bool Aciklama { get; set; }

        [Column("ACK2")]
        public bool Aciklama2 { get; set; }

        [Column("MAKEKIPSEC")]
        public bool MakineEkipmanSecim { get; set; }

        [Column("URTNO")]
        public bool UretimNo { get; set; }

        public MakineEkipmanYonetimAyar()
        {
            Secim = string.Empty;
        }

        /// <summary>
        /// Returns true when every mapped field except Id matches, so two rows with different Ids
        /// but the same settings compare equal. Secim uses ordinal string equality, so case or null
        /// versus empty text makes them differ. The model argument must not be null.
        /// </summary>
        public bool EsitMi(MakineEkipmanYonetimAyar model)
        {
            return SiraNo == model.SiraNo
                && Tur == model.Tur
                && Secim == model.Secim
                && BelgeNo == model.BelgeNo
                && Aciklama == model.Aciklama
                && Aciklama2 == model.Aciklama2
                && MakineEkipmanSecim == model.MakineEkipmanSecim
                && UretimNo == model.UretimNo;
        }
    }
}
