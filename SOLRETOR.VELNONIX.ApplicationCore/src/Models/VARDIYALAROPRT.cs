/*
 * Maps a VARDIYALAROPRT row that ties an operator number to a shift number on a day number, with
 * no navigation properties.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
	[Table("VARDIYALAROPRT")]
	public class VARDIYALAROPRT
	{
		[Column("ID")]
		public int Id { get; set; }
		[Column("GUNNO")]
		public int GunNo { get; set; }
		[Column("OPRTNO")]
		public int OperatorNo { get; set; }
		[Column("VARDIYANO")]
		public int VardiyaNo { get; set; }
	}
}
