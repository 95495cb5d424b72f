/*
 * Records one filled-in KaliteKontrolFormu for a material on a Tarih, scoped by ERPVeritabani,
 * FirmaNo and DonemNo. It holds a Sonuc, an Aciklama, the Degerler given for each field and the
 * Baglantilar that tie it to documents and lines. Creator and modifier members come from
 * KayitBilgisi.
 */
using SOLRETOR.VELNONIX.ApplicationCore;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KaliteKontrolFormGirisi : KayitBilgisi, IFirmaDonem
    {
        public int Id { get; set; }
        public int KaliteKontrolFormuId { get; set; }
        [Required, MaxLength(50)] public string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public DateTime Tarih { get; set; }
        public int MalzemeId { get; set; }
        /// <summary>
        /// MalzemeKodu and MalzemeAciklamasi carry only MaxLength and no Required, so null passes
        /// validation here, though the constructor sets both to empty.
        /// </summary>
        [MaxLength(50)] public string MalzemeKodu { get; set; }
        [MaxLength(200)] public string MalzemeAciklamasi { get; set; }
        public KaliteKontrolFormGirisiSonuc Sonuc { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(500)] public string Aciklama { get; set; }

        public KaliteKontrolFormu KaliteKontrolFormu { get; set; }
        public List<KaliteKontrolFormGirisiDeger> Degerler { get; set; }
        public List<KaliteKontrolFormGirisiBaglanti> Baglantilar { get; set; }

        public KaliteKontrolFormGirisi()
        {
            this.ERPVeritabani = string.Empty;
            this.MalzemeKodu = string.Empty;
            this.MalzemeAciklamasi = string.Empty;
            this.Aciklama = string.Empty;
            this.KaliteKontrolFormu = null;
            this.Degerler = new List<KaliteKontrolFormGirisiDeger>();
            this.Baglantilar = new List<KaliteKontrolFormGirisiBaglanti>();
        }
    }
}
