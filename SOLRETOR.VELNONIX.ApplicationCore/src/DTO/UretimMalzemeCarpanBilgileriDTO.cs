using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Üretim sarf ve mamul satırlarında miktar düzeltirken kullanılacak çarpanları taşır.
    /// </summary>
    public class UretimMalzemeCarpanBilgileriDTO
    {
        /// <summary>
        /// Çarpan bilgileri çekilecek malzeme kartının ERP iç kimliği.
        /// </summary>
        public int MalzemErpId { get; set; }

        /// <summary>
        /// Satırın mevcut birim iç kimliği.
        /// </summary>
        public int BirimId { get; set; }

        /// <summary>
        /// Satırın bağlı olduğu birim seti iç kimliği.
        /// </summary>
        public int BirimSetiId { get; set; }

        /// <summary>
        /// Satırdaki birim 1 stok miktarı çarpanı.
        /// </summary>
        public double Uinfo1 { get; set; }

        /// <summary>
        /// Satırdaki birim 2 stok miktarı çarpanı.
        /// </summary>
        public double Uinfo2 { get; set; }

        /// <summary>
        /// Düzeltme yapılan satırın miktarı.
        /// </summary>
        public double Miktar { get; set; }

        /// <summary>
        /// Düzeltme yapılan satırın diğer birim miktarı.
        /// </summary>
        public double MiktarDigerBirim { get; set; }

        /// <summary>
        /// Satırdaki mevcut miktar hesaplama birimi bilgisi.
        /// </summary>
        public MamulMiktarHesaplamaBirimi HesaplamaBirimi { get; set; }
    }
}
