using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{

    /// <summary>
    /// VELNONIX web hook parametrelerini tutar
    /// </summary>
    [Table("WEBHOOKS")]
    public class WEBHOOKS
    {
        /// <summary>
        /// One delivery target. URL, BODY and TOKEN are all required, with the column limits given.
        /// </summary>
        [Column("ID")]
        public int ID { get; set; }
        /// <summary>
        /// Web Hook url'si
        /// </summary>
        [Required]
        [MaxLength(4000)]
        [Column("URL")]
        public string URL { get; set; }
        /// <summary>
        /// Web Hook ile birlikte gönderilecek örnek body
        /// örnek body -> {Header:"Değer",Body:"Değer"}
        /// </summary>
        [Required]
        [MaxLength(4000)]
        [Column("BODY")]
        public string BODY { get; set; }
        /// <summary>
        /// Web Hook ile birlikte gönderilecek token.
        /// </summary>
        [Required]
        [MaxLength(50)]
        [Column("TOKEN")]
        public string TOKEN { get; set; }
    }
}
