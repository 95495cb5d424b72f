/*
 * Maps a VARDIYAIST row that links one shift to one station by their ids, with navigation
 * properties to both.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
	[Table("VARDIYAIST")]
	public class VardiyaIstasyon
	{
		[Column("ID")]
		public int Id { get; set; }
		[Column("VARDIYAID")]
		public int VardiyaId { get; set; }
		[Column("ISTID")]
		public int IstasyonId { get; set; }
		public Vardiya Vardiya { get; set; }
		public Istasyon Istasyon { get; set; } 
	}

}
