/*
 * Maps an UretimOlcumCihazlari row that links an Uretim (UretimRef), and optionally an
 * OperasyonRef, to an OlcumTestCihazi through OlcumCihaziId and the OlcumCihazi reference. The
 * constructor gives Aciklama an empty string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("UretimOlcumCihazlari")]
    public class UretimOlcumCihazi
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("UretimRef")]
        public int UretimId { get; set; }

        [Column("OperasyonRef")]
        public int? OperasyonId { get; set; }
      
        [Column("OlcumCihaziRef")]
        public int OlcumCihaziId { get; set; }

        [Column("ReceteOlcumCihaziRef")]
        public int ReceteOlcumCihaziId { get; set; }

        [Column("Aciklama")]
        [MaxLength(200)]
        public string Aciklama { get; set; }

        [Column("Aktif")]
        public bool Aktif { get; set; }


        public OlcumTestCihazi OlcumCihazi { get; set; }

        public UretimOlcumCihazi()
        {
            Aciklama = string.Empty;
            // New instances start with Aktif true, so a row is saved as active unless it is set to
            // false explicitly.
            Aktif = true;

        }    
    }
}
