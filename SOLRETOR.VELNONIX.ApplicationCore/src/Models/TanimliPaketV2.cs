/*
 * Maps one TANIMLIPAKETV2 row, linked to its TanimliPaketV2Baslik through TanimliPaketBaslikId and
 * to a module record through Modul, ModulId, Tur and ModulMamulKayitId.
 * TanimliPaketV2Baslik.YeniTanimliPaketOlustur builds instances by copying those identifiers in
 * from a header. The constructor presets every string column and both child lists, so a new
 * instance has no null member except the TanimliPaketBaslik navigation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TANIMLIPAKETV2")]
    public class TanimliPaketV2
    {
        public TanimliPaketV2()
        {
            MalzemeKod = string.Empty;
            MalzemeAciklama = string.Empty;

            PaketAdi = string.Empty;
            PaketBarkod = string.Empty;
            PaketBirim = string.Empty;

            BilesenKodu = string.Empty;
            BilesenAdi = string.Empty;

            Icerikler = new List<TanimliPaketV2Icerik>();
            Olculer = new List<TanimliPaketV2Olcu>();
        }

        [Column("ID")]
        public int Id { get; set; }
        [Column("MODUL")]
        public TanimliPaketModul Modul { get; set; }
        /// <summary>
        /// Property and column names differ here: ANAREF maps to ModulId, REF to ModulMamulKayitId
        /// and TPBID to TanimliPaketBaslikId. Raw SQL must use the column names.
        /// </summary>
        [Column("ANAREF")]
        public int ModulId { get; set; }
        [Column("TUR")]
        public TanimliPaketV2ReferansTuru Tur { get; set; }
        [Column("REF")]
        public int ModulMamulKayitId { get; set; }
        [Column("TPBID")]
        public int TanimliPaketBaslikId { get; set; }

        [Column("MALZEMEID")]
        public int MalzemeId { get; set; }

        [Required, MaxLength(25)]
        [Column("MALZEMEKOD")]
        public string MalzemeKod { get; set; }

        [Required, MaxLength(100)]
        [Column("MALZEMEACK")]
        public string MalzemeAciklama { get; set; }

        [Column("PAKETLEME_TURU")]
        public TanimliPaketV2PaketlemeTuru PaketlemeTuru { get; set; }

        [Column("PAKETID")]
        public int PaketId { get; set; }
        [Required, MaxLength(250)]
        [Column("PAKET")]
        public string PaketAdi { get; set; }
        [Required, MaxLength(50)]
        [Column("PAKETBARKOD")]
        public string PaketBarkod { get; set; }
        [Required, MaxLength(100)]
        [Column("PAKETBIRIM")]
        public string PaketBirim { get; set; }

        [Column("PARCAMIKTARI")]
        public int ParcaMiktari { get; set; }
        [Column("PAKETMALZEMEMIKTARI")]
        public int PaketMalzemeMiktari { get; set; }

        [Column("KONTROLEDILDIMI")]
        public bool KontrolEdildiMi { get; set; }
        [Column("KONTROLMIKTARI")]
        public double KontrolMiktari { get; set; }

        /// <summary>
        /// Unlike the material and package strings, BilesenKodu and BilesenAdi carry no [Required],
        /// so null or empty values pass validation. The constructor still starts them as empty
        /// strings.
        /// </summary>
        [Column("BilesenKodu"), MaxLength(50)]
        public string BilesenKodu { get; set; }
        [Column("BilesenAdi"), MaxLength(200)]
        public string BilesenAdi { get; set; }

        public TanimliPaketV2Baslik TanimliPaketBaslik { get; set; }
        /// <summary>
        /// Icerikler and Olculer are public fields rather than properties. They start as empty
        /// lists, so children can be added without a null check.
        /// </summary>
        public List<TanimliPaketV2Icerik> Icerikler;
        public List<TanimliPaketV2Olcu> Olculer;
    }
}
