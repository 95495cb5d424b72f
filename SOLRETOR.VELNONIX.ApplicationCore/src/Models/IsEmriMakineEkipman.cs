/*
 * Links an Ekipman record to a work order machine row with speed, multiplier and capacity values;
 * with no Column attributes, property names serve as column names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models {
	/// <summary>
	/// İş Emri Makine Ekipmanlar
	/// </summary>
	[Table( "IsEmriMakineEkipman" )]
	public class IsEmriMakineEkipman {
		public int Id { get; set; }
		public int IsEmriMakineId { get; set; }
		public int EkipmanId { get; set; }
		public double DevirHizi { get; set; }
		public double UretimCarpani { get; set; }
		public double Kapasite { get; set; }

		/// <summary>
		/// Selection flag for the screen only; not stored in the table.
		/// </summary>
		[NotMapped]
		public bool Secildi { get; set; }

		public IsEmriMakine IsEmriMakine { get; set; }
		public Ekipman Ekipman { get; set; }

		public IsEmriMakineEkipman() {
		}
	}
}
