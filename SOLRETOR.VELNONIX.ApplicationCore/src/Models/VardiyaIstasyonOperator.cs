/*
 * Maps a VARDIYAISTOPERATOR row that assigns an operator number to a station within a shift, with
 * navigation properties for the shift, station and operator matching those ids.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
	[Table("VARDIYAISTOPERATOR")]
	public class VardiyaIstasyonOperator
	{
		[Column("ID")]
		public int Id { get; set; }
		[Column("VARDIYAID")]
		public int VardiyaId { get; set; }
		[Column("ISTID")]
		public int IstasyonId { get; set; }
		[Column("OPERATORNO")]
		public int OperatorNo { get; set; }
		public Vardiya Vardiya { get; set; }
		public Istasyon Istasyon { get; set; } 
		public Operator Operator { get; set; } 
	}

}
