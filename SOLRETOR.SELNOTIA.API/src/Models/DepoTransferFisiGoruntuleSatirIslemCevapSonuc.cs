/*
 * Line-action result codes: 0 means success, 20 is BirdenFazlaAcikGirisKoliVeyaPaletVar.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
	public enum DepoTransferFisiGoruntuleSatirIslemCevapSonuc
	{
		Basarili = 0,
		BirdenFazlaAcikGirisKoliVeyaPaletVar = 20,
	}
}
