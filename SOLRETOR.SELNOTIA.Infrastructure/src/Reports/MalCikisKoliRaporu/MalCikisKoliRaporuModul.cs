/*
 * Numbers the three modules a box report can be made from.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu;

public enum MalCikisKoliRaporuModul
{
    MalCikis = 1,
    MalCikisHazirlik = 2,
    MalCikisYukleme = 3
}
