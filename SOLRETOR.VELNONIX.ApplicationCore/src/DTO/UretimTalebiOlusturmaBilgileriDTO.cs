using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Üretim talebi oluşturulurken kullanıcının belirlediği opsiyonlar tutulur.
    /// </summary>
    public class UretimTalebiOlusturmaBilgileriDTO
    {
        /// <summary>
        /// Üretim kaydının oluştuğu tarihtir. UretimEditleyici'de bulunan "Kayıt Tarihi" alanı
        /// </summary>
        public DateTime KayitTarihi { get; set; }
        
        /// <summary>
        /// UretimEditleyici'de bulunan "Başlangıç Tarihi" alanı
        /// </summary>
        public DateTime BaslangicTarihi { get; set; }

        /// <summary>
        /// UretimEditleyici'de bulunan "Bitiş Tarihi" alanı
        /// </summary>
        public DateTime BitisTarihi { get; set; }

        /// <summary>
        /// Üretim talebi emri oluşturma ekranında doldurulan, sarf ve mamül satırlarına yansıyacak "Termin Tarihi" alanı
        /// </summary>
        public DateTime? TerminTarihi { get; set; }

        /// <summary>
        /// Üretim talebi emri oluşturma ekranında doldurulan, mamül satırlarına yansıyacak "İstasyonda Görüntülenme Tarihi" alanı
        /// </summary>
        public DateTime? IstasyondaGoruntulenmeTarihi { get; set; }

        /// <summary>
        /// Üretim talebi emri oluşturma ekranında doldurulan "Belge No" alanı
        /// </summary>
        public string BelgeNo { get; set; }

        /// <summary>
        /// Birleştirme seçeneğinin seçili olup olmadığını belirler.
        /// </summary>
        public bool Birlestir { get; set; }

        /// <summary>
        /// Maliyetleri güncelle seçeneğinin seçili olup olmadığını belirler.
        /// </summary>
        public bool MaliyetleriGuncelle { get; set; }

        /// <summary>
        /// Dates default to the current local time when the object is built, not when the order is
        /// saved.
        /// </summary>
        public UretimTalebiOlusturmaBilgileriDTO()
        {
            // KayitTarihi, BaslangicTarihi and BitisTarihi all start equal, so the default period
            // has zero length.
            KayitTarihi = DateTime.Now;
            BaslangicTarihi = DateTime.Now;
            BitisTarihi = DateTime.Now;
            BelgeNo = string.Empty;
            // TerminTarihi and IstasyondaGoruntulenmeTarihi stay null unless set, and then are not
            // copied to lines.
            MaliyetleriGuncelle = true; //normal operasyon seçilerek üretim oluşturuluyor. Bu operasyonlarda maliyet hesabı da yapılmalı. Bu sebeple true veriyorum.
        }
    }
}
