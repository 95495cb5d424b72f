using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Seri lotlu ürün kabulü aşamasında oluşturulacak lotlar ile ilgili bilgiler
    /// </summary>
    public class SeriLotluKabulGirdileri
    {
        /// <summary>
        /// Oluşacak lot / seri nosu sayısı
        /// </summary>
        public int Adet { get; set; }
        
        /// <summary>
        /// Sevkiyat etiketindeki referanslara göre etikete yazılacak miktar
        /// </summary>
        public double IcerikMiktari { get; set; }
        
        /// <summary>
        /// Lot/Seri No çoklandıra dönüştürecek fonksiyonun başlangıç değeri
        /// </summary>
        public string BaslangicNo { get; set; }
        
        public string Aciklama { get; set; }

        public string GrupLotNo { get; set; }

        /// <summary>
        /// Kullanıcı tarafından ZXSLO4 richbox'a yazılan değer
        /// </summary>
        public DateTime SonKullanmaTarihi { get; set; }

        /// <summary>
        /// Text inputs start empty so lot-number generation never starts from null.
        /// </summary>
        public SeriLotluKabulGirdileri()
        {
            BaslangicNo = string.Empty;
            Aciklama = string.Empty;
            GrupLotNo = string.Empty;
        }
    }
}
