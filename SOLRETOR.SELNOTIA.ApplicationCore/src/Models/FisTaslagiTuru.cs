/*
 * Slip draft kinds numbered from 1, so default(FisTaslagiTuru) is 0 and matches no member.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum FisTaslagiTuru : short
{
    MalCikisHazirlikFisi = 1,
    MalCikisYuklemeFisi = 2
}
