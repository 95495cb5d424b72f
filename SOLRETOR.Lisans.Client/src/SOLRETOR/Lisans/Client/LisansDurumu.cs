/*
 * Tanimsiz is the first member, value 0, so it is the default before any reply sets a status.
 */
namespace SOLRETOR.Lisans.Client
{
	public enum LisansDurumu
	{
		Tanimsiz,
		FirmaLisansiYok,
		TerminalLisansiYok,
		TerminalTanimliDegil,
		Lisansli
	}
}
