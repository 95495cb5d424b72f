using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("URETIMDETAY")]
    public class UretimDetay
    {
        [Column("ID")]
        public int Id { get; set; } // ID

        [Column("TUR")]
        public SarfTuru Tur { get; set; } // TUR

        [Column("REF")]
        public int MalzemeId { get; set; } // REF

        [Column("KOD")]
        public string? Kod { get; set; } // KOD

        [Column("ACK")]
        public string? Aciklama { get; set; } // ACK

        [Column("ACK2")]
        public string? Aciklama2 { get; set; } // ACK2

        [Column("ACK3")]
        public string? Aciklama3 { get; set; } // ACK3

        [Column("MALZEME_TURU")]
        public LogoMalzemeTuru MalzemeTuru { get; set; }

        [Column("MIKTAR")]
        public double Miktar { get; set; } // MIKTAR

        [Column("BIRIM")]
        public string? Birim { get; set; }

        [Column("FIYAT")]
        public double BirimFiyati { get; set; } // FIYAT.

        [Column("TUTAR")]
        public double Tutar { get; set; } // TUTAR

        [Column("FIRE")]
        public double FireOrani { get; set; } // FIRE

        [Column("FIREM")]
        public double FireMiktari { get; set; } // FIREM

        [Column("AMBAR")]
        public string? Ambar { get; set; } // AMBAR

        [Column("BREF")]
        public int BirimId { get; set; } // BREF

        [Column("URREF")]
        public int UretimId { get; set; } // URREF

        [Column("DFIYAT")]
        public double BirimFiyatDovizli { get; set; } // DFIYAT

        [Column("DTUR")]
        public short DovizTuru { get; set; } // DTUR

        [Column("DTUTAR")]
        public double TutarDovizli{ get; set; } // DTUTAR

        [Column("DKUR")]
        public double DovizKuru { get; set; } // DKUR

        [Column("EXACK")]
        public string? EkAciklama { get; set; } // EXACK

        /// <summary>
        /// Hareket ÖzelKod1 (KARAKTER)
        /// </summary>
        [Column("HAREKETOZELKODID")]
        public int? HareketOzelKodId { get; set; }

        /// <summary>
        /// Hareket ÖzelKod1 kodu (KARAKTER)
        /// </summary>
        public string? LOGOHAREKETOZELKOD { get; set; }

        /// <summary>
        /// Hareket ÖzelKod2 (KARAKTER)
        /// </summary>
        public string? LOGOHAREKETOZELKOD2 { get; set; }

        public short KONTROL { get; set; }

        [Column("CARPAN1")]
        public double Carpan1 { get; set; } // CARPAN1

        [Column("CARPAN2")]
        public double Carpan2 { get; set; } // CARPAN2

        [Column("UINFO1")]
        public double? Uinfo1 { get; set; } // UINFO1

        [Column("UINFO2")]
        public double? Uinfo2 { get; set; } //  UINFO2

        /// <summary>
        /// Hareket ÖzelKod1'in hangi türden olduğunu döner.
        /// </summary>
        [NotMapped]
        public string? HareketOzelKod { get; set; }

        /// <summary>
        /// Hareket ÖzelKod1'in Kod parametresine karşılık gelen açıklamasını döner.
        /// </summary>
        [NotMapped]
        public string? HareketOzelKodAciklama { get; set; }
    }
}
