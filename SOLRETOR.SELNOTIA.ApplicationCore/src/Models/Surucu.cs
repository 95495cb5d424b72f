/*
 * Holds SurucuTCNo, the name fields, Plaka and DorseNo as strings that validation allows to be
 * empty, plus the MalCikisFisleri linked to this record.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class Surucu
{
    public int Id { get; set; }
    [Required(AllowEmptyStrings = true), MaxLength(16)] public string SurucuTCNo { get; set; }
	[Required(AllowEmptyStrings = true), MaxLength(31)] public string SurucuAd { get; set; }
	[Required(AllowEmptyStrings = true), MaxLength(31)] public string SurucuSoyad { get; set; }
	[Required(AllowEmptyStrings = true), MaxLength(31)] public string Plaka { get; set; }
	[Required(AllowEmptyStrings = true), MaxLength(51)] public string DorseNo { get; set; }
	public List<MalCikisFisi> MalCikisFisleri { get; set; } 

    public Surucu() : base()
    {
        this.SurucuTCNo = string.Empty;
        this.SurucuAd = string.Empty;
        this.SurucuSoyad = string.Empty;
        this.Plaka = string.Empty;
        this.DorseNo = string.Empty;
        // Starting the list empty lets a new Surucu be enumerated or added to before any fis is
        // loaded.
        this.MalCikisFisleri = [];
    }
}
