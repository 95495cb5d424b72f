using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Uygulama debug ve hata logları
    /// </summary>
    [Table("Logs")]
    public class DebugLog
    {
        /// <summary>
        /// Primary Key
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Log tarihi
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Thread adı
        /// </summary>
        [MaxLength(255)]
        public string Thread { get; set; }

        /// <summary>
        /// Log seviyesi (DEBUG, INFO, WARN, ERROR, FATAL)
        /// </summary>
        [MaxLength(50)]
        public string Level { get; set; }

        /// <summary>
        /// Logger adı
        /// </summary>
        [MaxLength(255)]
        public string Logger { get; set; }

        /// <summary>
        /// Log mesajı
        /// </summary>
        [MaxLength(4000)]
        public string Message { get; set; }

        /// <summary>
        /// Exception bilgisi
        /// </summary>
        [MaxLength(2000)]
        public string Exception { get; set; }

        /// <summary>
        /// Kullanıcı ID
        /// </summary>
        public int KullaniciId { get; set; }

        /// <summary>
        /// Firma numarası
        /// </summary>
        public int FirmaNo { get; set; }

        /// <summary>
        /// Dönem numarası
        /// </summary>
        public int DonemNo { get; set; }

        /// <summary>
        /// The text fields start empty. KullaniciId, FirmaNo and DonemNo start at 0.
        /// </summary>
        public DebugLog()
        {
            Thread = string.Empty;
            Level = string.Empty;
            Logger = string.Empty;
            Message = string.Empty;
            Exception = string.Empty;
        }
    }
}
