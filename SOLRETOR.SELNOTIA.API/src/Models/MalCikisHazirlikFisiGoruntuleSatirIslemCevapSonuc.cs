/*
 * Line-action result codes: 0 means success, 20 is BirdenFazlaAcikKoliVeyaPaletVar.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
	public enum MalCikisHazirlikFisiGoruntuleSatirIslemCevapSonuc
	{
		Basarili = 0,
		BirdenFazlaAcikKoliVeyaPaletVar = 20,
	}
}
