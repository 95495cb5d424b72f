/*
 * Defines three explicitly numbered module values, one through three.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisPaletRaporu;

public enum MalCikisPaletRaporuModul
{
	/// <summary>
	/// Numbering starts at one, so the default value zero matches no member.
	/// </summary>
	MalCikis                = 1,
	MalCikisHazirlik        = 2,
	MalCikisYukleme         = 3
}
