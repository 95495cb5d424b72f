using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models {
	/// <summary>
	/// REALMES İş Emri Makine Bilgisi
	/// </summary>
	[Table("URTROYMAKINE")]
	public class IsEmriMakine {
		/// <summary>
		/// Id
		/// </summary>
		[Column("ID")]
		public int Id { get; set; }
		/// <summary>
		/// İş EmriId
		/// </summary>
		[Column("URTROYID")]
		public int IsEmriId { get; set; }
		/// <summary>
		/// MakineId
		/// </summary>
		[Column("MAKINEID")]
		public int MakineId { get; set; }
		/// <summary>
		/// No Column attribute, so the column name follows the property name, Durum.
		/// </summary>
		public MakineDurumu Durum { get; set; }
		/// <summary>
		/// Devir Hızı
		/// </summary>
		[Column("DEVIRHIZI")]
		public double DevirHizi { get; set; }
		/// <summary>
		/// Üretim Çarpanı
		/// </summary>
		[Column("URETIMCARPANI")]
		public double UretimCarpani { get; set; }
		/// <summary>
		/// Kapasite
		/// </summary>
		[Column("KAPASITE")]
		public double Kapasite { get; set; }

		/// <summary>
		/// Not stored in the database; it only holds selection state in memory.
		/// </summary>
		[NotMapped]
		public bool Secildi { get; set; }

		/// <summary>
		/// Navigation properties, which are null unless loaded.
		/// </summary>
		public IsEmri IsEmri { get; set; }
		public Makine Makine { get; set; }
		public List<IsEmriMakineEkipman> Ekipmanlar { get; set; }
		public List<IsEmriMakineTakim> Takimlar { get; set; }

		/// <summary>
		/// Child lists start empty so equipment and tools can be added without a null check.
		/// </summary>
		public IsEmriMakine() {
			Ekipmanlar = new List<IsEmriMakineEkipman>();
			Takimlar = new List<IsEmriMakineTakim>();
		}
	}
}
