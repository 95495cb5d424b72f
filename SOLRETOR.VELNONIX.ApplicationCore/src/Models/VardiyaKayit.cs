/*
 * Maps a VARDIYALAR row that records one shift at a station: start and end dates with separate
 * start and end times, a status flag, and required shift and station descriptions.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
	[Table("VARDIYALAR")]
	public class VardiyaKayit
	{
		[Column("ID")]
		public int Id { get; set; }
		[Required]
		[Column("VARACK")]
		[MaxLength(100)]
		public string VardiyaAciklama { get; set; }
		[Column("VARTARIHIBASLA")]
		public DateTime VardiyaBaslamaTarih { get; set; }
		[Column("VBASSAAT")]
		public TimeSpan VardiyaBaslamaSaat { get; set; }
		[Column("VBITSAAT")]
		public TimeSpan VardiyaBitisSaat { get; set; }
		[Column("ISTID")]
		public int IstasyonId { get; set; }
		[Column("DURUM")]
		public bool Durum { get; set; }
		[Column("VARTARIHIBITIS")]
		public DateTime VardiyaBitisTarih { get; set; }
		[Required]
		[Column("ISTACK")]
		[MaxLength(100)]
		public string IstasyonAciklama { get; set; }
		/// <summary>
		/// This is a public field, not a property, so mapping conventions that only discover
		/// properties will not treat it as part of the entity.
		/// </summary>
		public VardiyaOperatorHareketi VardiyaOperatorHareketler;
	}
}
