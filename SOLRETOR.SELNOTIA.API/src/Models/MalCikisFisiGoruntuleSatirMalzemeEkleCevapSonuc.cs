/*
 * Material-add result codes: 0 adds a line, 10–11 relate to SBK.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
	public enum MalCikisFisiGoruntuleSatirMalzemeEkleCevapSonuc
	{
		SatirEklendi = 0,
		SBKOlusturuldu = 10,
		SBKReceteSecimiGerekli = 11,
		BirdenFazlaAcikKoliVeyaPaletVar = 20,
	}
}
