/*
 * Carries one request for creating a production record: recipe and material ids, variant,
 * UretimTalebiDTO rows, document, customer and description texts, and TerminTarihi. Result fields
 * OlusanUretimId, OlusanUretimNo and Hata are filled afterwards. ToplamMiktar is computed from the
 * rows, and the constructor sets every string to empty and starts Satirlar empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Kullanıcının girdiği bilgiler üretim talebi satırları
    /// </summary>
    public class UretimTalebiEmriDTO
    {
        public int ReceteId { get; set; }
        public int MalzemeId { get; set; }
        public string VaryantKodu { get; set; }
        public List<UretimTalebiDTO> Satirlar { get; set; }
        public string BelgeNo { get; set; }
        public string CariKodu { get; set; }
        public string CariUnvani { get; set; }
        public string SiparisNo { get; set; }
        public string MusteriSiparisNo { get; set; }
        public string DokumanIzlemeNo { get; set; }
        public string SatirAciklamasi { get; set; }
        public string Aciklama1 { get; set; }
        public string Aciklama2 { get; set; }
        public string Aciklama3 { get; set; }
        public string Aciklama4 { get; set; }
        /// <summary>
        /// TerminTarihi is nullable and starts null.
        /// </summary>
        public DateTime? TerminTarihi { get; set; }
        /// <summary>
        /// Sums each row's ToplamMiktar, which UretimTalebiDTO defines as UretimMiktari plus
        /// StogaUretimMiktari, recomputing on every read. For example, rows of 10+2 and 5+0 give
        /// 17. An empty Satirlar gives 0, while a null Satirlar or a null row throws.
        /// </summary>
        public double ToplamMiktar => Satirlar.Sum(x => x.ToplamMiktar);
        public int OlusanUretimId { get; set; }
        public string OlusanUretimNo { get; set; }
        public string Hata { get; set; }
        public bool UrunAgaciOlustur { get; set; }

        public UretimTalebiEmriDTO()
        {
            VaryantKodu = string.Empty;
            Satirlar = new List<UretimTalebiDTO>();
            BelgeNo = string.Empty;
            CariKodu = string.Empty;
            CariUnvani = string.Empty;
            SiparisNo = string.Empty;
            MusteriSiparisNo = string.Empty;
            DokumanIzlemeNo = string.Empty;
            SatirAciklamasi = string.Empty;
            Aciklama1 = string.Empty;
            Aciklama2 = string.Empty;
            Aciklama3 = string.Empty;
            Aciklama4 = string.Empty;
            OlusanUretimNo = string.Empty;
            Hata = string.Empty;
        }
    }
}
