/*
 * Maps ISTMAKINE, the join row between a station and a machine, keyed on IstasyonId and MakineId.
 * Makine.Istasyonlar holds these rows, and each navigation pairs with its same-named Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{

    [Table("ISTMAKINE")]
    public class IstasyonMakine
	{
		public IstasyonMakine()
		{
		}

		[Key]
		[Column("ISTID",Order=1)]
		public int IstasyonId { get; set; }

		/// <summary>
		/// ref id: MAKINE.ID  int
		/// </summary>
		[Key]
		[Column("MAKINEID",Order=2)]
		public int MakineId { get; set; }

		public Istasyon Istasyon { get; set; }

		///<summary>
		///ref MAKINE.ID
		///</summary>
		public Makine Makine { get; set; }
	}
}
