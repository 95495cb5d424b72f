using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Seçim sonucunde bu tip bir sınıfa set edilip geri dönülecek
    /// </summary>
    public class SeriLotSecDto
    {
        /// <summary>
        /// Hareketi oluşacak malzemenin serilot referansı
        /// </summary>
        public int MalzemeId { get; set; }
        
        /// <summary>
        /// Id of the chosen serial or lot record.
        /// </summary>
        public int SeriLotId { get; set; }
        
        /// <summary>
        /// Bilgilendirme amaçlı, kullanıcı seçim sonucunda arayüzde görür.
        /// </summary>
        public SeriNoLotTuru SeriLotTuru { get; set; }

        /// <summary>
        /// Bilgilendirme amaçlı, kullanıcı seçim sonucunda arayüzde görür.
        /// </summary>
        public string SeriLotKodu { get; set; }

        /// <summary>
        /// Bilgilendirme amaçlı, kullanıcı seçim sonucunda arayüzde görür.
        /// </summary>
        public string SeriLotAciklamasi { get; set; }

        public int BirimId { get; set; }

        public string Birim { get; set; }

        /// <summary>
        /// Seçim sonucunda bu lot'tan kaç birim üretim hareketi olacak ([-] miktar sarf)
        /// </summary>
        public double UretimMiktari { get; set; }

        /// <summary>
        /// Bilgilendirme amaçlı, kullanıcı seçim sonucunda arayüzde görür.
        /// </summary>
        public double ERPMiktari { get; set; }

        /// <summary>
        /// Display strings start empty so the result can be shown before every field is set.
        /// </summary>
        public SeriLotSecDto()
        {
            SeriLotKodu = string.Empty;
            SeriLotAciklamasi = string.Empty;
            Birim = string.Empty;
        }
    }
}
