/*
 * Maps a KaliteKontrolOlcumCihazlari row that ties a quality-control record to a production
 * measuring device and to a measuring test device. Each id is stored in a column ending in Ref,
 * while the property names drop that suffix.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KaliteKontrolOlcumCihazlari")]
    public class KaliteKontrolOlcumCihazi
    {
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// ref id: KaliteKontrol.Id
        /// </summary>
        [Column("KaliteKontrolRef")]
        public int KaliteKontrolId { get; set; }

        /// <summary>
        /// ref id: UretimOlcumCihazlari.OlcumCihaziId
        /// </summary>
        [Column("UretimOlcumCihaziRef")]
        public int UretimOlcumCihaziId { get; set; }

        /// <summary>
        /// ref id: OlcumTestCihazi.Id
        /// </summary>
        [Column("OlcumCihaziRef")]
        public int OlcumCihaziId { get; set; }
        /// <summary>
        /// Pairs with OlcumCihaziId by the navigation-name-plus-Id convention.
        /// </summary>
        public OlcumTestCihazi OlcumCihazi { get; set; }
    }
}
