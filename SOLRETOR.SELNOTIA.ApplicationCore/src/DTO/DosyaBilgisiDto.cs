namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    /// <summary>
    /// SELNOTIA üzerinde saklanan dosyaya ait, REST bazı çağrılarda kullanılan bilgi toplama sınıfı
    /// </summary>
    public class DosyaBilgisiDto
    {
        /// <summary>
        /// SELNOTIA'deki dosya kaydının (SELNOTIADosya) Id'si
        /// </summary>
        public int KayitId { get; set; }

        /// <summary>
        /// SELNOTIA'deki ortak dosya kaydının (SELNOTIAOrtakDosya) Id'si
        /// </summary>
        public int DosyaId { get; set; }

        /// <summary>
        /// Dosyanin adi
        /// </summary>
        public string DosyaAdi { get; set; }

        /// <summary>
        /// Dosyanin icerik turu
        /// </summary>
        public string IcerikTuru { get; set; }

        /// <summary>
        /// Dosyanin boyutu (byte olarak)
        /// </summary>
        public long BoyutByte { get; set; }

        /// <summary>
        /// Okunacaksa veya kaydedilecekse dosyanin icerigi (Base64 formatta)
        /// </summary>
        public string Base64Data { get; set; }

        /// <summary>
        /// The text fields start empty instead of null, so a DTO with no content still serialises
        /// with empty strings.
        /// </summary>
        public DosyaBilgisiDto()
        {
            DosyaAdi = string.Empty;
            IcerikTuru = string.Empty;
            Base64Data = string.Empty;
        }
    }
}
