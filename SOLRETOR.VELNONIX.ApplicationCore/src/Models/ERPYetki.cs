/*
 * Maps rows of table YETKI, with each property bound to a differently named column, so
 * hand-written SQL must use the column names (KullaniciId is REF, FirmaNo is FNO).
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("YETKI")]
    public class ERPYetki
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("REF")]
        public int KullaniciId { get; set; }
        [Column("TIP")]
        public ERPYetkiTuru Tur { get; set; }
        [Column("FNO")]
        public int FirmaNo { get; set; }
        [Column("INO")]
        public int IsyeriNo { get; set; }
        [Column("ANO")]
        public int AmbarNo { get; set; }
        [MaxLength(100)]
        [Column("FIND")]
        public string Find { get; set; }
        [Column("DRM")]
        public short Durum { get; set; }

        /// <summary>
        /// Find is the only string property, so it is the only one the constructor has to move from
        /// null to empty.
        /// </summary>
        public ERPYetki()
        {
            Find = string.Empty;
        }
    }
}
