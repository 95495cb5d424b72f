/*
 * Maps one weekday entry of a work calendar: a Gun value, a CalisilirMi flag and an optional note
 * of up to 200 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Çalışma takvimindeki gün tanımı
    /// </summary>
    [Table("CalismaTakvimiGunu")]
    public class CalismaTakvimiGunu
    {
        /// <summary>
        /// Primary Key
        /// </summary>
        [Column("Id")]
        public int Id{ get; set; }

        [Column("Gun")]
        public Gun Gun { get; set; }

        [Column("CalisilirMi")]
        public bool CalisilirMi { get; set; }

        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        public CalismaTakvimiGunu()
        {
            Aciklama = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Aciklama is set to empty before Gun and
        /// CalisilirMi are assigned.
        /// </summary>
        public CalismaTakvimiGunu(Gun gun, bool calisilirMi) : this()
        {
            Gun = gun;
            CalisilirMi = calisilirMi;
        }

        public override string ToString()
        {
            // Only Gun is shown here; the CalisilirMi flag and the note are left out of the text.
            return Gun.ToDisplayString();
        }
    }
}
