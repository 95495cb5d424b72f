/*
 * Entity mapped to ReceteOlcumCihazlari. It links a Recete by ReceteId and an OlcumTestCihazi by
 * OlcumCihaziId, with an optional OperasyonId.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ReceteOlcumCihazlari")]
    public class ReceteOlcumCihazi
    {
        #region Ana Bilgiler
        [Column("Id")]
        public int Id { get; set; }
        [Column("ReceteRef")]
        public int ReceteId { get; set; }
        /// <summary>
        /// Nullable, unlike ReceteId and OlcumCihaziId.
        /// </summary>
        [Column("OperasyonRef")]
        public int? OperasyonId { get; set; }
        [Column("OlcumCihaziRef")]
        public int OlcumCihaziId { get; set; }
        [MaxLength(200), Column("Aciklama")]
        public string Aciklama { get; set; }
        [Column("Aktif")]
        public bool Aktif { get; set; }
        #endregion
        #region Navigational Properties
        public OlcumTestCihazi OlcumCihazi { get; set; }
        #endregion
        /// <summary>
        /// Aktif starts true here, unlike ProsesKaliteKontrolFormu, whose constructor leaves it
        /// false.
        /// </summary>
        public ReceteOlcumCihazi()
        {
            Aciklama = string.Empty;
            Aktif = true;
        }
    }
}
