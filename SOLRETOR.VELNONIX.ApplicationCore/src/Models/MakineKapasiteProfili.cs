/*
 * Maps one capacity profile for a machine and operation pair, ordered among its siblings by Sira.
 * It stores both the unit id and the unit code. The constructor gives a new profile a usable
 * default shape, described below. Varsayilan is a plain flag, and nothing here limits it to one
 * profile per machine.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MakineKapasiteProfilleri")]
    public class MakineKapasiteProfili
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("MakineRef")]
        public int MakineId { get; set; }

        [Column("OperasyonRef")]
        public int OperasyonId { get; set; }

        [Column("Sira")]
        public int Sira { get; set; }

        [Column("HesaplamaYontemi")]
        public KapasiteHesaplamaYontemi HesaplamaYontemi { get; set; }

        [Column("KapasiteDegeri")]
        public double KapasiteDegeri { get; set; }

        [Column("MiktarBirimiTuru")]
        public KapasiteMiktarBirimiTuru MiktarBirimiTuru { get; set; }

        [Column("MiktarBirimRef")]
        public int MiktarBirimId { get; set; }

        [MaxLength(25)]
        [Column("MiktarBirimKodu")]
        public string MiktarBirimKodu { get; set; }

        [Column("ZamanBirimi")]
        public SureBirimi ZamanBirimi { get; set; }

        [Column("CevrimMiktari")]
        public double CevrimMiktari { get; set; }

        [Column("Varsayilan")]
        public bool Varsayilan { get; set; }

        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        /// <summary>
        /// A new profile starts with method Hiz, quantity type Adet, time unit Dakika and
        /// CevrimMiktari 1 rather than 0. Callers that build a profile and set only some fields
        /// inherit these values.
        /// </summary>
        public MakineKapasiteProfili()
        {
            HesaplamaYontemi = KapasiteHesaplamaYontemi.Hiz;
            MiktarBirimiTuru = KapasiteMiktarBirimiTuru.Adet;
            MiktarBirimKodu = string.Empty;
            ZamanBirimi = SureBirimi.Dakika;
            CevrimMiktari = 1;
            Aciklama = string.Empty;
        }
    }
}
