/*
 * Short-backed states 0 to 2, with KismiIslendi last at 2.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum MalCikisYuklemeFisiERPFisIslemeDurumu : short
{
    Islenmedi = 0,
    Islendi = 1,
    KismiIslendi = 2
}
