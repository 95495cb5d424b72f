/*
 * Links a TasarimId to a KayitId with text Parametreler, a target YaziciPC and a Yazdirildi flag,
 * plus whatever KayitBilgisi adds. YaziciPC is plain Required, so its empty default fails
 * validation until set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class YazdirmaGorevi : KayitBilgisi
{
    public int Id { get; set; }
    public int TasarimId { get; set; }         //YazdirmaTasarimi.Id
    public int KayitId { get; set; }           //Ornegin DepoTransferi.Id
    [Required(AllowEmptyStrings = true)] public string Parametreler { get; set; }
    [Required, MaxLength(50)] public string YaziciPC { get; set; }
    public bool Yazdirildi { get; set; }

	public YazdirmaGorevi() : base()
    {
        Parametreler = string.Empty;
        YaziciPC = string.Empty;
    }
}
