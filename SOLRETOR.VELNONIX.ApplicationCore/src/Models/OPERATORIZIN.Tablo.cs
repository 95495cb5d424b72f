/*
 * Maps an OPERATORIZIN row: an operator number with a period given as separate start and end dates
 * and start and end times, plus a required description of up to 500 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
	[Table("OPERATORIZIN")]
	public class OPERATORIZIN
	{
		[Column("ID")]
		public int Id { get; set; }
		[Required]
		[Column("OPRTNO")]
		public int OperatorNo { get; set; }
		[Column("IZINTARIHBASLA")]
		public DateTime IzinBaslamaTarih { get; set; }
		[Column("IZINTARIHBITIS")]
		public DateTime IzinBitisTarih { get; set; }
		/// <summary>
		/// The time of day is kept in its own column, apart from the date columns above.
		/// </summary>
		[Column("IZINSAATBASLA")]
		public TimeSpan IzinBaslamaSaat { get; set; }
		[Column("IZINSAATBITIS")]
		public TimeSpan IzinBitisSaat { get; set; }
		[Required]
		[Column("ACK")]
		[MaxLength(500)]
		public string Aciklama { get; set; }
	}
}
