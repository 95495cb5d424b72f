/*
 * Links a Takim record to a work order machine row, storing only the two ids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models {
	[Table( "IsEmriMakineTakim" )]
	public class IsEmriMakineTakim {
		[Column( "Id" )]
		public int Id { get; set; }

		[Column( "IsEmriMakineId" )]
		public int IsEmriMakineId { get; set; }

		[Column( "TakimId" )]
		public int TakimId { get; set; }

		/// <summary>
		/// In-memory selection flag, excluded from the table by NotMapped.
		/// </summary>
		[NotMapped]
		public bool Secildi { get; set; }

		public IsEmriMakine IsEmriMakine { get; set; }
		public Takim Takim { get; set; }

		public IsEmriMakineTakim() {
		}
	}
}
