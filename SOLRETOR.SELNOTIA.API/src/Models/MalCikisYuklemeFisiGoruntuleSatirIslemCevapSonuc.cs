/*
 * Two named result codes with fixed values 0 and 20; other numbers are unnamed.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
	public enum MalCikisYuklemeFisiGoruntuleSatirIslemCevapSonuc
	{
		Basarili = 0,
		BirdenFazlaAcikKoliVeyaPaletVar = 20,
	}
}
