/*
 * Maps the ISTTARTI table, which pairs a station with a scale socket definition. IstasyonId and
 * TeraziId together form the key, and the Istasyon and Terazi navigations match them by the EF
 * name-plus-Id convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{

    [Table("ISTTARTI")]
    public class ISTTARTI
	{
		#region constructors
		public ISTTARTI()
		{
		}
		#endregion constructors
		#region properties
		[Key]
		[Column("ISTID", Order=1)]
		public int IstasyonId { get; set; }

		/// <summary>
		/// ref id: TARTISOCKETTANIM.ID  int
		/// </summary>
		[Key]
		[Column("TARTIID", Order=2)]
		public int TeraziId { get; set; }
		#endregion properties

		/// <summary>
		/// ref ISTASYON.ID
		/// </summary>
		public Istasyon Istasyon { get; set; }

		/// <summary>
		/// ref TARTISOCKETTANIM.ID
		/// </summary>
		public TartiSocketBilgi Terazi { get; set; }
	}
}
