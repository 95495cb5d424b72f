/*
 * Maps the TANIMLIPAKETV2BASLIK row that TanimliPaketV2 rows point to through TPBID. It is keyed
 * to a module record by Modul, ModulId, Tur and ModulKayitId and holds one material with its
 * quantity, unit and packaging settings. YeniTanimliPaketOlustur produces a fresh TanimliPaketV2
 * carrying those identifiers. The caller must still add that package to TanimliPaketler and save
 * it. The constructor presets all strings and the package list to empty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TANIMLIPAKETV2BASLIK")]
    public class TanimliPaketV2Baslik
    {
        public TanimliPaketV2Baslik()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklama = string.Empty;
            Birim = string.Empty;
            BilesenKodu = string.Empty;
            BilesenAdi = string.Empty;
            TanimliPaketler = new List<TanimliPaketV2>();
        }

        [Column("ID")]
        public int Id { get; set; }
        [Column("MODUL")]
        public TanimliPaketModul Modul { get; set; }
        [Column("ANAREF")]
        public int ModulId { get; set; }
        [Column("TUR")]
        public TanimliPaketV2ReferansTuru Tur { get; set; }
        /// <summary>
        /// The REF column is exposed here as ModulKayitId, while the package, content and
        /// measurement classes call the same column ModulMamulKayitId.
        /// </summary>
        [Column("REF")]
        public int ModulKayitId { get; set; }

        [Column("MALZEMEID")]
        public int MalzemeId { get; set; }
        [Required, MaxLength(25)]
        [Column("MALZEMEKOD")]
        public string MalzemeKodu { get; set; }
        [Required, MaxLength(100)]
        [Column("MALZEMEACK")]
        public string MalzemeAciklama { get; set; }
        [Column("MIKTAR")]
        public double Miktar { get; set; }
        [Column("BIRIMREF")]
        public int BirimId { get; set; }
        [Required, MaxLength(25)]
        [Column("BIRIM")]
        public string Birim { get; set; }
        [Column("DUZENLENECEK_PAKET_MIKTARI")]
        public int DuzenlenecekPaketMiktari { get; set; }
        [Column("PAKETLEME_TURU")]
        public TanimliPaketV2PaketlemeTuru PaketlemeTuru { get; set; }
        [Column("PARCA_MIKTARI")]
        public int ParcaMiktari { get; set; }
        [Column("TOPLAM_MIKTAR")]
        public int ToplamMiktar { get; set; }
        [Column("VARSAYILAN_ICERIK_TURU")]
        public TanimliPaketV2VarsayilanIcerikTuru VarsayilanIcerikTuru { get; set; }
        [Column("BilesenKodu"), MaxLength(50)]
        public string BilesenKodu { get; set; }
        [Column("BilesenAdi"), MaxLength(200)]
        public string BilesenAdi { get; set; }

        public List<TanimliPaketV2> TanimliPaketler;

        /// <summary>
        /// Copies Modul, ModulId, Tur, ModulKayitId, the material fields, PaketlemeTuru and the
        /// Bilesen fields, and stores this header's Id as TanimliPaketBaslikId. Miktar, Birim and
        /// the count columns are not carried over, and package name, barcode and PaketId stay at
        /// constructor defaults. Example: a header with Id 7 and ModulKayitId 42 yields a package
        /// with Id 0, TanimliPaketBaslikId 7 and ModulMamulKayitId 42. If the header has not been
        /// saved and its Id is still 0, the link is 0 as well.
        /// </summary>
        public TanimliPaketV2 YeniTanimliPaketOlustur()
        {
            return new TanimliPaketV2()
            {
                Modul = this.Modul,
                ModulId = this.ModulId,
                Tur = this.Tur,
                ModulMamulKayitId = ModulKayitId,
                TanimliPaketBaslikId = Id,
                MalzemeId = MalzemeId,
                MalzemeKod = MalzemeKodu,
                MalzemeAciklama = MalzemeAciklama,
                PaketlemeTuru = PaketlemeTuru,
                PaketBirim = string.Empty,
                BilesenKodu = BilesenKodu,
                BilesenAdi = BilesenAdi
            };
        }
    }
}
