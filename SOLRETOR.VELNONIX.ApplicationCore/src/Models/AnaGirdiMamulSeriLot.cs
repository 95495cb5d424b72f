using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Mamulün seri/lot/planlanan numarasını alt seri/lot/planlanan numarasını izleyebilmek için oluşturulmuştur.
    /// </summary>
    [Table("AnaGirdiMamulSeriLot")]
    public class AnaGirdiMamulSeriLot
    {
        /// <summary>
        /// İd
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Üretim kaydının id si
        /// </summary>
        public int UretimId { get; set; }

        /// <summary>
        /// Mamulün seri/lot id si
        /// </summary>
        public int? MamulSeriLotId { get; set; }

        /// <summary>
        /// Mamulün planlanan üretim id si
        /// </summary>
        public int? MamulPlanlananId { get; set; }

        /// <summary>
        /// Üretimde kullanılan ana girdinin seri/lot id si
        /// </summary>
        public int? AnaGirdiSeriLotId { get; set; }

        /// <summary>
        /// Üretimde kullanılan ana girdi planlanan id si.
        /// </summary>
        public int? AnaGirdiPlanlananId { get; set; }

        /// <summary>
        /// Miktar
        /// </summary>
        public double Miktar { get; set; }

        /// <summary>
        /// Kayıt oluşturan 
        /// </summary>
        public int OlusturanId { get; set; }

        /// <summary>
        /// Oluşturma Tarihi
        /// </summary>
        public DateTime OlusturmaTarihi { get; set; }

        public AnaGirdiMamulSeriLot()
        {
            OlusturmaTarihi = DateTime.Now;
        }

        public bool PlanlananMi()
        {
            return MamulPlanlananId != null || AnaGirdiPlanlananId != null;
        }
    }
}
