/*
 * Maps a VARDIYA row: a described shift definition with start and end dates, an active flag, and
 * child lists of working hours, holidays, stations and station operators. The constructor creates
 * every list empty, so callers can add to them or loop over them without null checks. ToString
 * formats the dates and description for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
	[Table("VARDIYA")]
	public class Vardiya
	{
		[Column("ID")]
		public int Id { get; set; }
		[Required]
		[Column("ACK")]
		[MaxLength(200)]
		public string Aciklama { get; set; }
		[Column("BASLANGIC")]
		public DateTime Baslangic { get; set; }
		[Column("BITIS")]
		public DateTime Bitis { get; set; }
		[Column("AKTIF")]
		public bool Aktif { get; set; }
		public List<CalismaSaati> CalismaSaatleri { get; set; }
		public List<TatilGunu> TatilGunleri { get; set; }
		public List<VardiyaIstasyon> VardiyaIstasyonlar { get; set; }
		public List<VardiyaIstasyonOperator> VardiyaIstasyonOperatorler { get; set; }
		public Vardiya()
		{
			CalismaSaatleri = new List<CalismaSaati>();
			TatilGunleri = new List<TatilGunu>();
			VardiyaIstasyonlar = new List<VardiyaIstasyon>();
			VardiyaIstasyonOperatorler = new List<VardiyaIstasyonOperator>();
		}

		public override string ToString()
		{
			// The dd.MM.yyyy format drops the time of day, so two shifts on the same days with
			// different times print the same.
			return $"({Baslangic:dd.MM.yyyy} - {Bitis:dd.MM.yyyy}) {Aciklama}";
		}
	}

}
