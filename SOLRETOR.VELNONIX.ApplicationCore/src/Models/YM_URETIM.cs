/*
 * Maps a YM_URETIM row linking two production references, YM_UREF and UST_UREF, with a quantity
 * and an order line reference; the constructor does nothing beyond the defaults.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("YM_URETIM")]
    public class YM_URETIM
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("YM_UREF")]
        public int yariMamulUretimReferansi { get; set; }
        [Column("UST_UREF")]
        public int ustUretimReferansi { get; set; }
        [Column("MIKTAR")]
        public double Miktar { get; set; }
        [Column("SIPSATIRREF")]
        public int siparisSatirReferansi { get; set; }

        public YM_URETIM()
        {

        }
    }
}
