/*
 * Models an Ulke with Kod and Aciklama, both plain Required, so the empty constructor defaults
 * fail validation until set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class Ulke
{
	public int Id { get; set; }
	[Required, MaxLength(20)] public string Kod { get; set; }
	[Required, MaxLength(50)] public string Aciklama { get; set; }
	public Ulke() : base()
	{
		Kod = string.Empty;
		Aciklama = string.Empty;
	}
}
