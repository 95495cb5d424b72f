/*
 * Carries a filled-in quality control form with its ERP database, company and period numbers,
 * form, material, result, field values and document links, and inherits creation and change audit
 * fields from KayitBilgisiDto.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    /// <summary>
    /// The constructor does not fill the inherited audit fields; call KayitBilgisiAta to copy them
    /// from a KayitBilgisi.
    /// </summary>
    public class KaliteKontrolFormGirisiDto : KayitBilgisiDto
    {
        public int Id { get; set; }

        public string ERPVeritabani { get; set; }

        public short FirmaNo { get; set; }

        public short DonemNo { get; set; }

        public int KaliteKontrolFormuId { get; set; }

        public string FormAdi { get; set; }

        public DateTime Tarih { get; set; }

        public int MalzemeId { get; set; }

        public string MalzemeKodu { get; set; }

        public string MalzemeAciklamasi { get; set; }

        public KaliteKontrolFormGirisiSonuc Sonuc { get; set; }

        public string Aciklama { get; set; }

        public List<KaliteKontrolFormGirisiAlanDto> Alanlar { get; set; }

        public List<KaliteKontrolFormGirisiBaglantiDto> Baglantilar { get; set; }


        /// <summary>
        /// Field and link lists start empty, never null.
        /// </summary>
        public KaliteKontrolFormGirisiDto()
        {
            ERPVeritabani = string.Empty;
            FormAdi = string.Empty;
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Aciklama = string.Empty;
            Alanlar = [];
            Baglantilar = [];
        }
    }
}
