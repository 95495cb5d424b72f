/*
 * Maps table FasonCarileri; OperasyonId, CariId and MaliyetKartiId are stored in columns named
 * with Ref rather than Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("FasonCarileri")]
    public class FasonCari
    {
        [Column("Id")]
		public int Id { get; set; }
        [Column("OperasyonRef")]
		public int OperasyonId { get; set; }
        [Column("CariRef")]
		public int CariId { get; set; }
        [MaxLength(64)]
        [Column("CariKodu")]
		public string CariKodu { get; set; }
        [MaxLength(200)]
        [Column("CariUnvan")]
		public string CariUnvan { get; set; }
        /// <summary>
        /// Nullable, so a row may have no MaliyetKarti id; the Masraf reference below is left null
        /// by the constructor.
        /// </summary>
        [Column("MaliyetKartiRef")]
		public int? MaliyetKartiId { get; set; }
        [Column("Aktif")]
		public bool Aktif { get; set; }
        [MaxLength(200)]
        [Column("Aciklama")]
		public string Aciklama { get; set; }

		public Masraf MaliyetKarti { get; set; }

		public FasonCari()
		{
			CariKodu = string.Empty;
			CariUnvan = string.Empty;
			// New rows start active, unlike bool's default of false.
			Aktif = true;
			Aciklama = string.Empty;
		}
	}
}
